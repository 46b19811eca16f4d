/*
 * Lists a printer's paper forms in a view and applies the view's save, add and delete requests to
 * that printer through PrinterControl.I. Form sizes are held as integers and scaled by 1000, and
 * the view is given them as floats divided by 1000. The paperSizes array caches the last form list
 * that was read. Save looks up names in it, and add and delete reload it. The constructor fills
 * the view before it wires the event handlers and shows the view.
 */
using System;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    class PaperSizePresenter
    {
        private IPaperSizesView view;
        /// <summary>
        /// Holds every form from the last GetFormInfo call, including the ones the view does not
        /// list because they cannot be modified.
        /// </summary>
        private FormInfo[] paperSizes;
        private string printerName;

        public PaperSizePresenter(string _printerName,IWin32Window parent)
        {
            try
            {
                printerName = _printerName;
                view = Factory.I.New_PaperSizeView();
                // The view is filled before any handler is attached, so the Clear and AddForm
                // calls made while loading raise nothing here.
                this.RefreshPaperSizes();
                this.view.savePaperSizeEvent += new SavePaperSizeEventHandler(this.WhenPaperSizeSave);
                this.view.addPaperSizeEvent += new AddPaperSizeEventHandler(this.WhenAddPaperSize);
                this.view.deletePaperSizeEvent += new DeletePaperSizeEventHandler(this.WhenDeletePaperSize);
                this.view.paperSizeChangedEvent += new paperSizeChangedEventHandler(this.WhenNewPaperSizeChanged);
                // Add starts disabled. Only WhenNewPaperSizeChanged turns it on, once all three
                // inputs are non-empty.
                this.view.AddPaperSizeEnabled = false;
                view.Show(parent);
            }
            catch (Exception)
            {
                // The catch covers fetching the forms, wiring the handlers and showing the view,
                // and reports any failure with one message.
                this.view.ShowMessageBox(Resources1.CANT_OPEN_PAPERSIZES, Resources1.ERROR_TITLE,MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void WhenPaperSizeSave(string paperSizeName, float height, float width)
        {
            FormInfo form = new FormInfo() ;
            // If no cached form has this name, the new FormInfo is sent with only its size set.
            foreach (FormInfo paperSize in paperSizes)
            {
                if (paperSize.name == paperSizeName)
                {
                    // The first match wins, so a later form with a duplicate name is never picked.
                    form = paperSize;
                    break;
                }
            }
            // The view's values are scaled by 1000 and rounded to the nearest unit, so 210.5
            // becomes 210500 and 72.1 becomes 72100.
            form.size = new System.Drawing.Size((int)Math.Round(width * 1000), (int)Math.Round(height * 1000));
            try
            {
                PrinterControl.I.SetForm(printerName, form);
            }
            catch (Exception)
            {
                this.view.ShowMessageBox(Resources1.CANT_CHANGE_PAPERSIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }
        private void WhenAddPaperSize( string name, float height, float width )
        {

            // Only exact zero is rejected. Negative values, or values that round to 0 after
            // scaling, still reach AddForm.
            if (height == 0 || width == 0) 
            {
                this.view.ShowMessageBox(Resources1.NOT_VALID_PAPER_SIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FormInfo form = new FormInfo() ; 
            form.name = name;
            form.size = new System.Drawing.Size((int)Math.Round(width*1000),(int)Math.Round(height*1000));
            try
            {
                PrinterControl.I.AddForm(printerName, form);
                // The view is sent the stored size divided back by 1000, so it shows the rounded
                // value. For example, 72.1004 is stored as 72100 and shown as 72.1.
                view.AddForm(form.name, form.size.Height/1000.0f,form.size.Width/ 1000.0f);
                view.ClearAddPaperSizes();
                // Only the cache is reloaded here. The view already has the new entry appended, so
                // it is not cleared.
                this.paperSizes = PrinterControl.I.GetFormInfo(printerName);
            }
            catch (Exception)
            {
                this.view.ShowMessageBox(Resources1.CANT_ADD_PAPERSIZE, Resources1.ERROR_TITLE,MessageBoxButtons.OK,MessageBoxIcon.Error); 
            }
        }
        private void WhenDeletePaperSize(string name)
        {
            try
            {
                PrinterControl.I.DeleteForm(printerName, name);
                // After a delete, the whole list is read again and the view is rebuilt from it.
                this.RefreshPaperSizes();
            }
            catch (Exception)
            {
                this.view.ShowMessageBox(Resources1.CANT_DELETE_PAPERSIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
        }
        private void RefreshPaperSizes()
        {
            view.Clear();
            paperSizes = PrinterControl.I.GetFormInfo(this.printerName);
            foreach (FormInfo form in this.paperSizes)
            {
                if (form.CanBeModified)
                {
                    // Height is passed before width, the same order the view's handlers use. For
                    // example, a stored height of 297000 is shown as 297.0.
                    this.view.AddForm(form.name, form.size.Height/1000.0f, form.size.Width/1000.0f);
                }
            }
        }
        private void WhenNewPaperSizeChanged(string paperSizeName, string paperSizeWidth, string paperSizeHeight)
        {

            // Only emptiness is checked here. Text that is not a number still enables Add.
            if (paperSizeName != "" && paperSizeWidth != "" && paperSizeHeight != "")
                this.view.AddPaperSizeEnabled = true;
            else
            {
                this.view.AddPaperSizeEnabled = false;
            }
        }
    }
}
