using System.Windows.Forms;
using MYOB.AF.BusinessLogic;
using MYOB.AF.DataObjects;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmMainDetails : frmBase, MYOB.CSSInterface.ICSSAlternativeHelpName
    {

        #region "Event handlers"

        /// <summary>
        /// Validate so only numbers can be entered, no letters, 
        /// but it still allow control action like delete and backspace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCostHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != char.Parse("."))
            {
                e.Handled = true;
            }
        }

        public delegate void MandatoryFieldChangedEventHandler(bool allFieldsAreValid);
    }
    #endregion
}
