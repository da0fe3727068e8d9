/*
 * Gives Counter components a design-time verb that opens a modal properties editor. The verb's
 * caption is picked from the current thread's UI culture when the designer is built.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;


namespace Advantech.MotionComponent
{
	public class CounterDesigner:ComponentDesigner
	{
		private void 
		OnEditCounterProperties(object sender, EventArgs e)
		{
            // The cast means this designer must be attached to a Counter; any other component
            // throws when the verb runs.
            CounterPropertiesEditor frm = new CounterPropertiesEditor((Counter)Component);
			frm.ShowDialog();
			// A form shown with ShowDialog is not disposed on close, so it is released here.
			frm.Dispose();
		}

		public CounterDesigner()
		{
            string uiCultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            DesignerVerb verba;
            // Only exact culture names match, so "zh-HK" gets the English caption.
            switch (uiCultureInfo)
            {
                case "zh-CN":
                    verba = new DesignerVerb("Counter属性编辑", new EventHandler(OnEditCounterProperties));
                    break;
                case "zh-TW":
                    verba = new DesignerVerb("Counter屬性編輯", new EventHandler(OnEditCounterProperties));
                    break;
                default:
                    verba = new DesignerVerb("CounterPropertiesEditor", new EventHandler(OnEditCounterProperties));
                    break;
            }
            Verbs.Add(verba);
		}
	}
}
