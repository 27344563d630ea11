/*
 * Ribbon button handlers for the rental section of the main form, plus the form's Dispose. One
 * command runs only behind a licence check, two buttons open print previews of grid views held on
 * cls_App, and several buttons open reference books through cls_BaseSpr.RunBaseSpr, each with its
 * own ENUM_SPR member. Another button starts the AutoUpdater.NET update check off the UI thread.
 * Where a handler catches exceptions, it logs the message and stack trace at debug level and then
 * shows the message in a message box.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace DalvoTia
{
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        //Начисление арендной платы
        private void barBtnNachislArPlata_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The body runs only when CheckLicense returns true for the "License Arenda" key;
            // otherwise the click does nothing and shows nothing.
            if (SOLRILIAGlobal.oFuncXpo.CheckLicense(null, "License Arenda"))
            {
                try
                {

                }
                catch (Exception ex)
                {
                    // The verbatim string puts the message and the stack trace on separate lines
                    // of one log entry, while the user sees only the message.
                    SOLRILIAGlobal._logger.Debug(string.Format(
                       @"{0}
                         {1}", ex.Message, ex.StackTrace));
                    XtraMessageBox.Show(ex.Message);

                }
            }
        }
        private void btn_ImportArenda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(
                   @"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);

            }
        }
        private void btn_WorkСalendar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {                                           
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(string.Format(
                   @"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);

            }




        }

        private void barBtn_PrintingDogovor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The null test comes first, and && stops there, so RowCount is never read on a
            // missing view; a view with zero rows opens no preview either.
            if ((cls_App.ViewDogovor != null) && cls_App.ViewDogovor.RowCount > 0)
            {
                // ShowRibbonPrintPreview is the DevExpress grid call that opens a ribbon-style
                // print preview of the view's current contents.
                cls_App.ViewDogovor.ShowRibbonPrintPreview();
            }
        }

        private void barBtn_PrintingOperations_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same rule as the contract preview: the operations view must exist and hold at least
            // one row.
            if ((cls_App.ViewOperation != null) && cls_App.ViewOperation.RowCount > 0)
            {
                cls_App.ViewOperation.ShowRibbonPrintPreview();
            }



        }
        /// <summary>
        /// These reference-book handlers differ only in the ENUM_SPR member, which is cast to int
        /// before it is passed to RunBaseSpr.
        /// </summary>
        private void BarBtnSprInterestRateRatio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Коэффициенты на повышение ставки
            cls_BaseSpr.RunBaseSpr((int)cls_BaseSpr.ENUM_SPR.InterestRateRatio);
        }
        private void BarBtnSprEstimatedArea_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {


            // Справочник расчетных площадей
            cls_BaseSpr.RunBaseSpr((int)cls_BaseSpr.ENUM_SPR.EstimatedArea);
        }
        private void BarBtnSprTypeOfUse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Справочник видов использования
            cls_BaseSpr.RunBaseSpr((int)cls_BaseSpr.ENUM_SPR.TypeOfUse);
        }
        private void BarBtnSprFrequencyOfCharges_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Кратность начислений
            cls_BaseSpr.RunBaseSpr((int)cls_BaseSpr.ENUM_SPR.FrequencyOfCharges);

        }

        private void BarBtnSprInterestRate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Ставка аренды
            cls_BaseSpr.RunBaseSpr((int)cls_BaseSpr.ENUM_SPR.InterestRate);
        }
        private void barBtn_PrintingMonthlyStatement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barBtn_PrintingTurnoverList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barBtn_PrintingRegisterOfDebtors_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barBtn_PrintingReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barBtn_PrintingAccountStatement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barBtn_PrintingPersonalAccounts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barBtnPrintingExpectedIncome_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barBtnBudgetClassificationCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Справочник кодов бюджетной классификации
            cls_BaseSpr.RunBaseSpr((int)cls_BaseSpr.ENUM_SPR.BudgetClassificationCode);

        }
        /// <summary>
        /// The update work runs on a thread-pool thread through Task.Run, so the ribbon stays
        /// responsive while the check starts.
        /// </summary>
        private async void btnUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Task.Run(() =>
            {

                // With Mandatory set to true, AutoUpdater.NET does not let the user skip or
                // postpone a found update.
                AutoUpdaterDotNET.AutoUpdater.Mandatory = true;

                // The update location comes from the application parameters, the credential is
                // used to reach that server, and the executing assembly's version is compared with
                // the one the update file offers.
                AutoUpdaterDotNET.AutoUpdater.Start(BVVGlobal.oApp.AppParam.Service_to_Updates,
                   new System.Net.NetworkCredential("ftpuser", "ftppassword"),System.Reflection.Assembly.GetExecutingAssembly());
            });
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call and not from the
            // finalizer path; the base form is disposed in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
