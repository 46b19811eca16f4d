using RaldaNia.Helpers;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.Helpers.InfoItem
{
    /// <summary>
    /// Представляет метод, который обрабатывает событие IInfoItem.InfoItemSelected.
    /// </summary>
    /// <param name="sender">Представляет отправителя события IInfoItem.InfoItemSelected.</param>
    public delegate void InfoItemSelectedEventHandler(IInfoItem sender);

    /// <summary>
    /// One entry in an info item list: a view with a title, a body, an icon and a selection state.
    /// </summary>
    public interface IInfoItem {

        /// <summary>
        /// Возникает при выборе элемента информации.
        /// </summary>
        event InfoItemSelectedEventHandler InfoItemSelected;

        /// <summary>
        /// Получает представление, ассоцированное с элементом информации.
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Получает или задает заголовок элемента информации.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Получает или задает тело элемента информации.
        /// </summary>
        string Body { get; set; }

        /// <summary>
        /// Получает или задает иконку элемента информации.
        /// </summary>
        Image Icon { get; set; }

        /// <summary>
        /// Получает или задает значение, указывающее на то, выбран ли элемент информации.
        /// </summary>
        bool Selected { get; set; }

        /// <summary>
        /// Получает или задает цвет фона элемента информации, когда его Selected в значение false.
        /// </summary>
        Color DeselectedColor { get; set; }

        /// <summary>
        /// Получает или задает цвет фона элемента информации, когда элемент выбран путем установки значения Selected в значение true.
        /// </summary> 
        Color SelectedColor { get; set; }
    }
}
