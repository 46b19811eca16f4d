/*
 * Contract for an enumerable list of info items that can be added, removed, cleared and scrolled
 * into view, with a settable selected item and an event reporting the list and its newly selected
 * item.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
namespace RaldaNia.Helpers.InfoItem
{
    public delegate void SelectedItemChangedHandler(IInfoItemList sender, IInfoItem selectedItem);

    public interface IInfoItemList : IEnumerable
    {

        event SelectedItemChangedHandler SelectedItemChanged;

        void AddItem(IInfoItem item);

        void RemoveItem(IInfoItem item);

        void Clear();

        IInfoItem SelectedItem { get; set; }

        void EnsureVisible(IInfoItem item);
    }
}
