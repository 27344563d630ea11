/*
 * Imports property records into the XPO database from either a Visual FoxPro DBF file or an Excel
 * workbook. The user first picks on the form a source, a register type, a balance holder and an
 * add, replace or synchronize mode. On load the form fills the register-type and holder combos
 * from a short-lived session. btnImport_Click does the import on the UI thread. The DBF path first
 * creates missing set_Podrazdelenie and set_MOL entries, then turns each DBF row into a
 * set_ImuNeDvij or set_ImuDvij according to its subsection code, and finally flags the holder's
 * records by whether their old id appeared in the file; the Excel path reads two sheets into
 * arrays and creates one record per row. Progress shows on progressBarImport, errors are logged
 * and shown in a message box, and the grid layout can be saved to an XML file under the startup
 * folder.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DalvoTia.OutProject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Runtime.InteropServices;
using System.Diagnostics;
using DevExpress.Xpo.DB;

namespace DalvoTia
{
    public partial class form_ImuImportsXLS : DevExpress.XtraEditors.XtraForm
    {
        bool _FIRST_INIT_gridView1 = true;
        bool fl_form_load = true;


        /// <summary>
        /// Index of the DBF row being processed in btnImport_Click; the catch handler appends it to
        /// the error message so a failure can be traced to a 0-based row of the input table. The
        /// Excel path does not update it, so after an Excel failure it shows whatever value was
        /// last set.
        /// </summary>
        int _Id = 0;

        /// <summary>
        /// Only builds the controls; the argument is not read here, and the combo contents are
        /// filled later in form_ImuImportsXLS_Load.
        /// </summary>
        public form_ImuImportsXLS(int iDateSelect = 0)
        {

            InitializeComponent();
        }

        private void form_ImuImportsXLS_Load(object sender, EventArgs e)
        {
            // Hides the first pane of the inner splitter so the grid in its second pane fills the
            // lower area of the form.
            splitContainerControl2.Panel1.Visible = false;
            splitContainerControl2.Panel2.Dock = DockStyle.Fill;
            try
            {
                // This session is used only to read the lookup lists and is disconnected and
                // disposed before the user picks anything, which is why btnImport_Click re-fetches
                // the chosen holder by Oid in its own session.
                using (Session oSession = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer(""))
                {
                    // Register types are added in the order the collection loads them.
                    // btnImport_Click matches the combo's SelectedIndex, not the selected object,
                    // against EnumTypeReestr, so an item's position in this list must coincide
                    // with its EnumTypeReestr value for the intended type to be found.
                    XPCollection<set_TypeReestr> oXpcTypeReestr = new XPCollection<set_TypeReestr>(oSession);
                    foreach (set_TypeReestr oItem in oXpcTypeReestr)
                    {
                        cmbTypeReestr.Properties.Items.Add(oItem);
                    }
                    cmbTypeReestr.SelectedIndex = 0;

                    // Every set_Kontragent is listed, with no filter on FlBalans or organisation.
                    XPCollection<set_Kontragent> oXpcBalsans = new XPCollection<set_Kontragent>(oSession);
                    foreach (set_Kontragent oItem in oXpcBalsans)
                    {
                        cmbBalansoderjatel.Properties.Items.Add(oItem);
                    }
                    cmbBalansoderjatel.SelectedIndex = 0;

                    oSession.Disconnect();
                }
            }
            catch (Exception Ex)
            {
                // A load failure is logged at debug level with its stack trace and shown to the
                // user; the form still opens with whatever items were added before the failure.
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", Ex.Message, Ex.StackTrace));
                XtraMessageBox.Show(Ex.Message);
            }
            finally
            {
            }
        }

        private void form_ImuImportsXLS_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
            }
            catch (Exception Ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", Ex.Message, Ex.StackTrace));
                XtraMessageBox.Show(Ex.Message);
            }
            finally
            {
            }
        }

        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        /// <summary>
        /// The only caller shown of ViewTableOnXml, and it always passes "save".
        /// </summary>
        private void btnSaveView_Click(object sender, EventArgs e)
        {
            ViewTableOnXml("save");
        }

        /// <summary>
        /// Saves or restores gridView1's layout at a fixed path, tmp\view_imuimports.xml under
        /// Application.StartupPath. The action "save" writes the file; any other string restores
        /// it, and only when the file exists, so a run with no saved layout keeps the default view.
        /// A write error such as a missing tmp folder ends in the catch, which logs and shows the
        /// message.
        /// </summary>
        private void ViewTableOnXml(string sAction)
        {
            try
            {
                string sPathToNewXmlLayoutFile1 = Application.StartupPath + @"\tmp\view_imuimports.xml";
                if (sAction == "save")
                {
                    gridView1.SaveLayoutToXml(sPathToNewXmlLayoutFile1);
                }
                else
                {
                    if (System.IO.File.Exists(sPathToNewXmlLayoutFile1)) gridView1.RestoreLayoutFromXml(sPathToNewXmlLayoutFile1);
                }
            }
            catch (Exception Ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", Ex.Message, Ex.StackTrace));
                XtraMessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Runs the whole import synchronously on the UI thread. radioGroup2 picks the source
        /// (index 0 reads a DBF file, index 1 an Excel workbook), radioGroup1 picks the mode (0
        /// add, 1 replace, 2 synchronize, as its item labels and the comments below show), and
        /// cmbTypeReestr's index is the EnumTypeReestr value looked up for new records. A cancelled
        /// file or folder dialog returns without changes.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            int iTypeReestr = cmbTypeReestr.SelectedIndex;
            int iImportView = radioGroup1.SelectedIndex;
            int iFormImport = radioGroup2.SelectedIndex;
            // This session is not wrapped in a using block; it receives every lookup and write
            // below and is disconnected at the end of the path that completes without an
            // exception.
            Session oSession = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer("");

            cls_Kladr clsKladr = new cls_Kladr();
            DataTable dtVHod = new DataTable();

            // These instances only serve as initial values; every one of these variables is
            // reassigned per row inside the loops below.
            set_PodRazdelImu oPodRazdelImu = new set_PodRazdelImu(oSession);
            set_TypeReestr oTypeReestr = new set_TypeReestr(oSession);
            // Reloads the holder chosen in cmbBalansoderjatel inside oSession, because the combo
            // items belong to the session used at form load. This runs before the try block and
            // needs EditValue to hold a set_Kontragent.
            set_Kontragent oBalansoderjatel = oSession.GetObjectByKey<set_Kontragent>(((set_Kontragent)cmbBalansoderjatel.EditValue).Oid);

            set_DocumentImuIn oDocumentImuIn = new set_DocumentImuIn(oSession);
            set_DocumentImuOut oDocumentImuOut = new set_DocumentImuOut(oSession);
            set_ImuNeDvij oNeDvij = new set_ImuNeDvij(oSession);
            set_ImuDvij oDvij = new set_ImuDvij(oSession);
            set_Podrazdelenie oPodrazdelenie = new set_Podrazdelenie();
            set_MOL oMOL = new set_MOL();

            Microsoft.Office.Interop.Excel._Worksheet xlSheet;
            string kladr = "";

            // Unfiltered collections over each table; the Excel replace mode deletes these
            // directly, while the DBF path recreates them first.
            XPCollection<set_Kontragent> oXpcBalsans = new XPCollection<set_Kontragent>(oSession);
            XPCollection<set_Imu> oXpcImu = new XPCollection<set_Imu>(oSession);
            XPCollection<set_ImuNeDvij> oXpcImuNeDvij = new XPCollection<set_ImuNeDvij>(oSession);
            XPCollection<set_ImuDvij> oXpcImuDvij = new XPCollection<set_ImuDvij>(oSession);
            XPCollection<set_DocumentImuIn> oXpcDocumentImuIn = new XPCollection<set_DocumentImuIn>(oSession);
            XPCollection<set_DocumentImuOut> oXpcDocumentImuOut = new XPCollection<set_DocumentImuOut>(oSession);
            XPCollection<set_Podrazdelenie> oXpcPodrazdelenie = new XPCollection<set_Podrazdelenie>(oSession);
            XPCollection<set_MOL> oXpcMOL = new XPCollection<set_MOL>(oSession);
            try
            {
                // The local-settings session only supplies the field-selection strings used in
                // synchronize mode.
                using (Session oSessionLocal = SOLRILIAGlobal.oXpo.Get_SessionLocal(""))
                {
                    if (iFormImport == 0)
                    {
                        // Each setting's Value1 is read as a string of '0'/'1' flags, one
                        // character per field: sAddbzed (setting "synchnedvij") drives updates of
                        // subsection code "1" records and is indexed up to position 19, sNedvij
                        // (setting "synchdvij") drives code "2" records up to position 20. Both
                        // are read on every DBF import, so FindObject must find both settings for
                        // the .Value1 access to succeed.
                        string sAddbzed = oSessionLocal.FindObject<set_LocalSettings>(CriteriaOperator.Parse("FullName=?", "synchnedvij")).Value1;
                        string sNedvij = oSessionLocal.FindObject<set_LocalSettings>(CriteriaOperator.Parse("FullName=?", "synchdvij")).Value1;
                        string _sFileNameToOpen = string.Empty;
                        OpenFileDialog fd = new OpenFileDialog();
                        fd.Filter = "DBF files (*.dbf)|*.dbf";
                        fd.Title = "Select a DBF-file";
                        fd.DefaultExt = "dbf";
                        fd.InitialDirectory = SOLRILIAGlobal.oApp.BaseDirectory;
                        if (fd.ShowDialog() == DialogResult.OK)
                            _sFileNameToOpen = fd.FileName;
                        else
                            return;

                        // The folder becomes the OLE DB data source and the bare file name is used
                        // as the table name in every query below.
                        string sPwd = SOLRILIAGlobal.oFunc.GetDirFromFullPath(_sFileNameToOpen);
                        string sNameFile = SOLRILIAGlobal.oFunc.GetFileNameFromFullPath(_sFileNameToOpen);

                        // VFPOLEDB is the Visual FoxPro OLE DB provider, so the selected .dbf is
                        // read as a FoxPro table.
                        string sConnect = String.Format("Provider=VFPOLEDB.1;Data Source={0}", SOLRILIAGlobal.oFunc.ADDBS(sPwd));
                        cls_SQLDbf oSQLDbf = new cls_SQLDbf(sConnect);
                        oSQLDbf.connect();


                        // Fresh collections are created so the replace step and the Add calls
                        // below work on newly loaded data.
                        oXpcBalsans = new XPCollection<set_Kontragent>(oSession);
                        oXpcImu = new XPCollection<set_Imu>(oSession);
                        oXpcImuNeDvij = new XPCollection<set_ImuNeDvij>(oSession);
                        oXpcImuDvij = new XPCollection<set_ImuDvij>(oSession);
                        oXpcDocumentImuIn = new XPCollection<set_DocumentImuIn>(oSession);
                        oXpcDocumentImuOut = new XPCollection<set_DocumentImuOut>(oSession);
                        oXpcPodrazdelenie = new XPCollection<set_Podrazdelenie>(oSession);
                        oXpcMOL = new XPCollection<set_MOL>(oSession);

                        List<Int32> lIdMatUse = new List<int>();

                        //если заменить все
                        if (iImportView == 1)
                        {
                            // Replace mode: deletes all document, set_ImuNeDvij, set_ImuDvij,
                            // set_Podrazdelenie and set_MOL rows, then purges them so the name
                            // lookups below no longer find the old entries. set_Kontragent and
                            // set_Imu are not deleted directly in this path.
                            if (oXpcDocumentImuIn != null) oSession.Delete(oXpcDocumentImuIn);
                            if (oXpcDocumentImuOut != null) oSession.Delete(oXpcDocumentImuOut);
                            if (oXpcImuNeDvij != null) oSession.Delete(oXpcImuNeDvij);
                            if (oXpcImuDvij != null) oSession.Delete(oXpcImuDvij);
                            if (oXpcPodrazdelenie != null) oSession.Delete(oXpcPodrazdelenie);
                            if (oXpcMOL != null) oSession.Delete(oXpcMOL);
                            oSession.PurgeDeletedObjects();
                        }
                        

                        set_Org oOrg = SOLRILIAGlobal.oXpo.GetOrgBySession(oSession);


                        // Subdivisions and MOL entries must exist before the main loop, which
                        // looks them up by trimmed name. Each distinct Imxr value whose trimmed
                        // text matches no set_Podrazdelenie.Name gets a new one with a fresh Guid
                        // in g_id; the column is cast straight to string, so it must hold text,
                        // not DBNull.
                        DataTable dtTemp = oSQLDbf.query_datatable(String.Format("SELECT DISTINCT Imxr FROM {0} ", sNameFile));
                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            set_Podrazdelenie oPodrazdel = oSession.FindObject<set_Podrazdelenie>(new BinaryOperator("Name", ((string)dtTemp.Rows[i]["Imxr"]).Trim()));
                            if (oPodrazdel == null)
                            {
                                oXpcPodrazdelenie.Add(new set_Podrazdelenie(oSession)
                                {
                                    Name = ((string)dtTemp.Rows[i]["Imxr"]).Trim(),
                                    g_id = Guid.NewGuid().ToString()
                                });
                            }
                        }
                        // Saved before the main loop so the per-row FindObject calls by Name can
                        // see the new entries.
                        oSession.Save(oXpcPodrazdelenie);
                        oXpcPodrazdelenie.Dispose();

                        // Same pattern for MOL: distinct Immol values are matched against
                        // set_MOL.FIO and missing ones are created with a fresh g_id and saved.
                        DataTable dtTemp2 = oSQLDbf.query_datatable(String.Format("SELECT DISTINCT Immol FROM {0} ", sNameFile));
                        for (int i = 0; i < dtTemp2.Rows.Count; i++)
                        {
                            set_MOL oMOL2 = oSession.FindObject<set_MOL>(new BinaryOperator("FIO", ((string)dtTemp2.Rows[i]["Immol"]).Trim()));
                            if (oMOL2 == null)
                            {
                                oXpcMOL.Add(new set_MOL(oSession)
                                {
                                    FIO = ((string)dtTemp2.Rows[i]["Immol"]).Trim(),
                                    g_id = Guid.NewGuid().ToString()
                                });
                            }
                        }
                        oSession.Save(oXpcMOL);
                        oXpcMOL.Dispose();

                        // Loads every DBF row into memory; later column reads are direct casts
                        // such as (string) and (int), so a DBNull in one of those columns throws
                        // and ends the import at that row.
                        dtVHod = oSQLDbf.query_datatable(String.Format("SELECT * FROM {0} ", sNameFile));

                        // Register numbers continue from the largest numeric NumReestr in set_Imu.
                        // Each new record increments the counter first, so with a maximum of 57
                        // the next records get "58", "59" and so on; with no rows the counter
                        // starts at 1 and the first record gets "2".
                        object oMaxNumReestr = oSession.ExecuteScalar("select max(cast(NumReestr as int)) from set_Imu");
                        int iNumMaxRestr = 1;
                        if (oMaxNumReestr != null && oMaxNumReestr != DBNull.Value) iNumMaxRestr = Convert.ToInt32(oMaxNumReestr);

                        // The bar's range is the number of DBF rows; each iteration, including
                        // skipped ones, calls PerformStep exactly once, so the bar is full when
                        // the loop ends.
                        progressBarImport.Properties.Step = 1;
                        progressBarImport.Properties.Minimum = 0;
                        progressBarImport.Properties.Maximum = 0;
                        progressBarImport.Properties.Maximum = dtVHod.Rows.Count;
                        for (int i = 0; i < dtVHod.Rows.Count; i++)
                        {
                            // Set before any work on the row, so an error message names the row
                            // that failed.
                            _Id = i;
                            // Lets the form repaint and the progress bar update between rows,
                            // since the loop runs on the UI thread.
                            Application.DoEvents();

                            // Every id_mat is remembered, even for rows skipped just below, and is
                            // used after the loop to set the exist flag.
                            lIdMatUse.Add((int)dtVHod.Rows[i]["id_mat"]);

                            // Builds the subsection key from the Sch account: the trimmed text
                            // loses its fourth character and gets "000" appended, so "10134"
                            // becomes "1014000". Text shorter than four characters makes Remove
                            // throw, which ends the import in the catch.
                            kladr = ((string)dtVHod.Rows[i]["Sch"]).Trim();
                            kladr = kladr.Remove(3, 1) + "000";

                            

                            // Rows whose key has no set_PodRazdelImu are skipped without creating
                            // anything; the progress bar still advances.
                            oPodRazdelImu = (set_PodRazdelImu)oSession.FindObject(typeof(set_PodRazdelImu), new BinaryOperator("Sch", kladr));
                            if (oPodRazdelImu == null)
                            {
                                progressBarImport.PerformStep();
                                continue;
                            }
                            // The type is the one whose EnumTypeReestr equals the combo index read
                            // at the start; set_Podrazdelenie and set_MOL are matched by the same
                            // trimmed names used when they were created and may be null if no
                            // entry matches.
                            oTypeReestr = (set_TypeReestr)oSession.FindObject(typeof(set_TypeReestr), new BinaryOperator("EnumTypeReestr", iTypeReestr));
                            oPodrazdelenie = (set_Podrazdelenie)oSession.FindObject(typeof(set_Podrazdelenie), new BinaryOperator("Name", ((string)dtVHod.Rows[i]["Imxr"]).Trim()));
                            oMOL = (set_MOL)oSession.FindObject(typeof(set_MOL), new BinaryOperator("FIO", ((string)dtVHod.Rows[i]["Immol"]).Trim()));

                            // A non-empty Svedpost names an incoming document. A new
                            // set_DocumentImuIn is created only when no document with that Name
                            // exists; when one already exists, oDocumentImuIn becomes null and
                            // this row is linked to no incoming document. The Sved_out block below
                            // does the same for outgoing documents.
                            if (((string)dtVHod.Rows[i]["Svedpost"]).Trim() != string.Empty)
                            {
                                set_DocumentImuIn oDocument = oSession.FindObject<set_DocumentImuIn>(new BinaryOperator("Name", ((string)dtVHod.Rows[i]["Svedpost"]).Trim()));
                                if (oDocument == null)
                                {
                                    oDocumentImuIn = new set_DocumentImuIn(oSession)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        Name = ((string)dtVHod.Rows[i]["Svedpost"]).Trim()
                                    };
                                    // Saved at once, so a later row with the same Svedpost finds
                                    // it, gets null and is not linked to it.
                                    oSession.Save(oDocumentImuIn);
                                }
                                else oDocumentImuIn = null;
                            }
                            else oDocumentImuIn = null;

                            if (((string)dtVHod.Rows[i]["Sved_out"]).Trim() != string.Empty)
                            {
                                set_DocumentImuOut oDocument = oSession.FindObject<set_DocumentImuOut>(new BinaryOperator("Name", ((string)dtVHod.Rows[i]["Sved_out"]).Trim()));
                                if (oDocument == null)
                                {
                                    oDocumentImuOut = new set_DocumentImuOut(oSession)
                                    {
                                        g_id = Guid.NewGuid().ToString(),
                                        Name = ((string)dtVHod.Rows[i]["Sved_out"]).Trim()
                                    };
                                    oSession.Save(oDocumentImuOut);
                                }
                                else oDocumentImuOut = null;
                            }
                            else oDocumentImuOut = null;


                            // Add and replace modes (radioGroup1 index 0 or 1) always create a new
                            // record: set_ImuNeDvij for section code "1", set_ImuDvij for code
                            // "2", and nothing for other codes. import and exist start true, and
                            // old_id and old_kod keep the DBF id and code so synchronize mode can
                            // find the record later.
                            if (oPodRazdelImu.RazdelImu.Kod == "1" && iImportView != 2)
                            {
                                iNumMaxRestr = iNumMaxRestr + 1;
                                oNeDvij = new set_ImuNeDvij(oSession)
                                {
                                    NumReestr = iNumMaxRestr.ToString(),
                                    old_id = (int)dtVHod.Rows[i]["id_mat"],
                                    old_kod = ((string)dtVHod.Rows[i]["kodmat"]).Trim(),
                                    import = true,
                                    exist = true,
                                    g_id = Guid.NewGuid().ToString(),
                                    InventNumber = ((string)dtVHod.Rows[i]["numinv"]).Trim(),
                                    date_create = DateTime.Now,
                                    Name = ((string)dtVHod.Rows[i]["Immat"]).Trim(),
                                    FullName = ((string)dtVHod.Rows[i]["Immat"]).Trim(),
                                    Comment = ((string)dtVHod.Rows[i]["Prim1"]).Trim(),
                                    Obremenenie = ((string)dtVHod.Rows[i]["Ogranich"]).Trim(),

                                    CenaKadastr = Convert.ToDecimal(dtVHod.Rows[i]["kadastrcen"]),
                                    CenaBalans = Convert.ToDecimal(dtVHod.Rows[i]["Cena_ok"]),
                                    CenaOstat = Convert.ToDecimal(dtVHod.Rows[i]["Summ_ok"]),

                                    Adres = ((string)dtVHod.Rows[i]["mesto"]).Trim(),
                                    KadastrNumber = ((string)dtVHod.Rows[i]["Zav_num"]).Trim(), //Zav_num         //Zav_num
                                    SrokIspolz = (int)dtVHod.Rows[i]["mes_isp"], //mes_isp        //mes_isp
                                    PodRazdelImu = oPodRazdelImu,
                                    TypeReestr = oTypeReestr,
                                    Balansoderjatel = oBalansoderjatel,

                                    Podrazdelenie = oPodrazdelenie,
                                    MOL = oMOL
                                };
                                // A date column is copied only when it is not DBNull and differs
                                // from the fixed value new DateTime(1899, 12, 30); otherwise the
                                // property keeps its default.
                                if (dtVHod.Rows[i]["Date_out"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Date_out"]) != new DateTime(1899, 12, 30)) oNeDvij.DateIspolz = Convert.ToDateTime(dtVHod.Rows[i]["Date_out"]);
                                if (dtVHod.Rows[i]["Datvvod"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Datvvod"]) != new DateTime(1899, 12, 30)) oNeDvij.DateVvoda = Convert.ToDateTime(dtVHod.Rows[i]["Datvvod"]);
                                if (dtVHod.Rows[i]["Datizg"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Datizg"]) != new DateTime(1899, 12, 30)) oNeDvij.DateIzgotov = Convert.ToDateTime(dtVHod.Rows[i]["Datizg"]);
                                // Links the document created for this row, if any; a null document
                                // leaves the association unchanged.
                                if (oDocumentImuIn != null) oNeDvij.DocumentsImuIn.Add(oDocumentImuIn);
                                if (oDocumentImuOut != null) oNeDvij.DocumentsImuOut.Add(oDocumentImuOut);
                                oXpcImuNeDvij.Add(oNeDvij);
                            }
                            // Same as above for movable records: Zav_num goes to Marka instead of
                            // KadastrNumber, Kolvo and Pasport come from Kolm_ok and Model, and
                            // Adres is not set.
                            if (oPodRazdelImu.RazdelImu.Kod == "2" && iImportView != 2)
                            {
                                iNumMaxRestr = iNumMaxRestr + 1;
                                oDvij = new set_ImuDvij(oSession)
                                {
                                    NumReestr = iNumMaxRestr.ToString(),
                                    old_id = (int)dtVHod.Rows[i]["id_mat"],
                                    old_kod = ((string)dtVHod.Rows[i]["kodmat"]).Trim(),
                                    import = true,
                                    exist = true,
                                    g_id = Guid.NewGuid().ToString(),
                                    InventNumber = ((string)dtVHod.Rows[i]["numinv"]).Trim(),
                                    date_create = DateTime.Now,
                                    Name = ((string)dtVHod.Rows[i]["Immat"]).Trim(),
                                    FullName = ((string)dtVHod.Rows[i]["Immat"]).Trim(),
                                    Comment = ((string)dtVHod.Rows[i]["Prim1"]).Trim(),
                                    Obremenenie = ((string)dtVHod.Rows[i]["Ogranich"]).Trim(),

                                    CenaKadastr = Convert.ToDecimal(dtVHod.Rows[i]["kadastrcen"]),
                                    CenaBalans = Convert.ToDecimal(dtVHod.Rows[i]["Cena_ok"]),
                                    CenaOstat = Convert.ToDecimal(dtVHod.Rows[i]["Summ_ok"]),

                                    Kolvo = Convert.ToInt32(dtVHod.Rows[i]["Kolm_ok"]), //Kolm_ok
                                    Marka = ((string)dtVHod.Rows[i]["Zav_num"]).Trim(), //Zav_num         //Zav_num 
                                    SrokIspolz = (int)dtVHod.Rows[i]["mes_isp"], //mes_isp        //mes_isp
                                    Pasport = ((string)dtVHod.Rows[i]["Model"]).Trim(), //Model

                                    PodRazdelImu = oPodRazdelImu,
                                    TypeReestr = oTypeReestr,
                                    Balansoderjatel = oBalansoderjatel,
                                    Podrazdelenie = oPodrazdelenie,
                                    MOL = oMOL
                                };
                                if (dtVHod.Rows[i]["Date_out"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Date_out"]) != new DateTime(1899, 12, 30)) oDvij.DateIspolz = Convert.ToDateTime(dtVHod.Rows[i]["Date_out"]);
                                if (dtVHod.Rows[i]["Datvvod"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Datvvod"]) != new DateTime(1899, 12, 30)) oDvij.DateVvoda = Convert.ToDateTime(dtVHod.Rows[i]["Datvvod"]);
                                if (dtVHod.Rows[i]["Datizg"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Datizg"]) != new DateTime(1899, 12, 30)) oDvij.DateIzgotov = Convert.ToDateTime(dtVHod.Rows[i]["Datizg"]);
                                if (oDocumentImuIn != null) oDvij.DocumentsImuIn.Add(oDocumentImuIn);
                                if (oDocumentImuOut != null) oDvij.DocumentsImuOut.Add(oDocumentImuOut);
                                oXpcImuDvij.Add(oDvij);
                            }

                            //Синхронизация
                            if (oPodRazdelImu.RazdelImu.Kod == "1" && iImportView == 2)
                            {
                                // Synchronize mode (index 2) matches an existing record by old_id
                                // equal to id_mat. When none exists, a minimal record is created
                                // with the next register number, import and exist set and the
                                // chosen type; only the fields enabled in sAddbzed are filled
                                // afterwards, for new and existing records alike.
                                oNeDvij = oSession.FindObject<set_ImuNeDvij>(new BinaryOperator("old_id", (int)dtVHod.Rows[i]["id_mat"]));
                                if (oNeDvij == null)
                                {
                                    iNumMaxRestr = iNumMaxRestr + 1;
                                    oNeDvij = new set_ImuNeDvij(oSession)
                                    {
                                        NumReestr = iNumMaxRestr.ToString(),
                                        old_id = (int)dtVHod.Rows[i]["id_mat"],
                                        old_kod = ((string)dtVHod.Rows[i]["kodmat"]).Trim(),
                                        import = true,
                                        exist = true,
                                        g_id = Guid.NewGuid().ToString(),
                                        date_create = DateTime.Now,
                                        TypeReestr = oTypeReestr
                                    };
                                }
                                // Each position of sAddbzed enables one field: 0 Name, 1 FullName,
                                // 2 Comment, 3 Obremenenie, 4 to 6 the three prices, 7 subsection,
                                // 8 holder, 9 Adres, 10 InventNumber, 11 KadastrNumber, 12
                                // DateVvoda, 13 SrokIspolz, 14 DateIspolz, 15 MOL, 16
                                // Podrazdelenie, 17 incoming document, 18 outgoing document, 19
                                // DateIzgotov. For example "11000000000000000000" updates only
                                // Name and FullName.
                                if (sAddbzed.Substring(0, 1) == "1") oNeDvij.Name = ((string)dtVHod.Rows[i]["Immat"]).Trim();
                                if (sAddbzed.Substring(1, 1) == "1") oNeDvij.FullName = ((string)dtVHod.Rows[i]["Immat"]).Trim();
                                if (sAddbzed.Substring(2, 1) == "1") oNeDvij.Comment = ((string)dtVHod.Rows[i]["Prim1"]).Trim();
                                if (sAddbzed.Substring(3, 1) == "1") oNeDvij.Obremenenie = ((string)dtVHod.Rows[i]["Ogranich"]).Trim();

                                if (sAddbzed.Substring(4, 1) == "1") oNeDvij.CenaKadastr = Convert.ToDecimal(dtVHod.Rows[i]["kadastrcen"]);
                                if (sAddbzed.Substring(5, 1) == "1") oNeDvij.CenaBalans = Convert.ToDecimal(dtVHod.Rows[i]["Cena_ok"]); //Cena_ok
                                if (sAddbzed.Substring(6, 1) == "1") oNeDvij.CenaOstat = Convert.ToDecimal(dtVHod.Rows[i]["Summ_ok"]); //Summ_ok

                                // A record created just above gets PodRazdelImu and
                                // Balansoderjatel only when positions 7 and 8 are '1'.
                                if (sAddbzed.Substring(7, 1) == "1") oNeDvij.PodRazdelImu = oPodRazdelImu;
                                if (sAddbzed.Substring(8, 1) == "1") oNeDvij.Balansoderjatel = oBalansoderjatel;

                                if (sAddbzed.Substring(9, 1) == "1") oNeDvij.Adres = ((string)dtVHod.Rows[i]["mesto"]).Trim();
                                if (sAddbzed.Substring(10, 1) == "1") oNeDvij.InventNumber = ((string)dtVHod.Rows[i]["numinv"]).Trim();
                                if (sAddbzed.Substring(11, 1) == "1") oNeDvij.KadastrNumber = ((string)dtVHod.Rows[i]["Zav_num"]).Trim(); //Zav_num         //Zav_num 
                                // Date fields need their flag plus a non-null value different from
                                // the fixed comparison date, as in add mode.
                                if (sAddbzed.Substring(12, 1) == "1" && dtVHod.Rows[i]["Datvvod"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Datvvod"]) != new DateTime(1899, 12, 30)) oNeDvij.DateVvoda = Convert.ToDateTime(dtVHod.Rows[i]["Datvvod"]); //Datvvod        //Datvvod
                                if (sAddbzed.Substring(13, 1) == "1") oNeDvij.SrokIspolz = (int)dtVHod.Rows[i]["mes_isp"]; //mes_isp        //mes_isp
                                if (sAddbzed.Substring(14, 1) == "1" && dtVHod.Rows[i]["Date_out"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Date_out"]) != new DateTime(1899, 12, 30)) oNeDvij.DateIspolz = Convert.ToDateTime(dtVHod.Rows[i]["Date_out"]); //Date_out       //Date_out

                                if (sAddbzed.Substring(15, 1) == "1") oNeDvij.MOL = oMOL;
                                if (sAddbzed.Substring(16, 1) == "1") oNeDvij.Podrazdelenie = oPodrazdelenie;

                                // When the flag is set and this row created a new incoming
                                // document, every linked incoming document with FlMain is deleted
                                // and purged before the new one is attached. ToList takes a
                                // snapshot, so the association can change while the loop runs.
                                // Nothing is removed when the row's document already existed,
                                // because oDocumentImuIn is null then.
                                if (sAddbzed.Substring(17, 1) == "1" && oDocumentImuIn != null)
                                {
                                    foreach (set_DocumentImuIn item in oNeDvij.DocumentsImuIn.Cast<set_DocumentImuIn>().ToList())
                                    {
                                        if (item.FlMain)
                                        {
                                            oSession.Delete(item);
                                            oSession.PurgeDeletedObjects();
                                        }
                                    }
                                    oNeDvij.DocumentsImuIn.Add(oDocumentImuIn);
                                }
                                // The same replacement for outgoing documents, controlled by
                                // position 18.
                                if (sAddbzed.Substring(18, 1) == "1" && oDocumentImuOut != null)
                                {
                                    foreach (set_DocumentImuOut item in oNeDvij.DocumentsImuOut.Cast<set_DocumentImuOut>().ToList())
                                    {
                                        if (item.FlMain)
                                        {
                                            oSession.Delete(item);
                                            oSession.PurgeDeletedObjects();
                                        }
                                    }
                                    oNeDvij.DocumentsImuOut.Add(oDocumentImuOut);
                                }

                                if (sAddbzed.Substring(19, 1) == "1" && dtVHod.Rows[i]["Datizg"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Datizg"]) != new DateTime(1899, 12, 30)) oNeDvij.DateIzgotov = Convert.ToDateTime(dtVHod.Rows[i]["Datizg"]); //Datizg         //Datizg

                                // Saves each synchronized record as soon as its fields are set.
                                oSession.Save(oNeDvij);
                            }
                            if (oPodRazdelImu.RazdelImu.Kod == "2" && iImportView == 2)
                            {

                                // Movable records are synchronized the same way but by sNedvij,
                                // whose positions differ after 8: 9 InventNumber, 10 DateVvoda, 11
                                // SrokIspolz, 12 DateIspolz, 13 Kolvo, 14 MOL, 15 Podrazdelenie,
                                // 16 and 17 documents, 18 DateIzgotov, 19 Marka, 20 Pasport;
                                // positions 0 to 8 mean the same as in sAddbzed.
                                oDvij = oSession.FindObject<set_ImuDvij>(new BinaryOperator("old_id", (int)dtVHod.Rows[i]["id_mat"]));
                                if (oDvij == null)
                                {
                                    iNumMaxRestr = iNumMaxRestr + 1;
                                    oDvij = new set_ImuDvij(oSession)
                                    {
                                        NumReestr = iNumMaxRestr.ToString(),
                                        old_id = (int)dtVHod.Rows[i]["id_mat"],
                                        old_kod = ((string)dtVHod.Rows[i]["kodmat"]).Trim(),
                                        import = true,
                                        exist = true,
                                        g_id = Guid.NewGuid().ToString(),
                                        date_create = DateTime.Now,
                                        TypeReestr = oTypeReestr
                                    };
                                }
                                if (sNedvij.Substring(0, 1) == "1") oDvij.Name = ((string)dtVHod.Rows[i]["Immat"]).Trim();
                                if (sNedvij.Substring(1, 1) == "1") oDvij.FullName = ((string)dtVHod.Rows[i]["Immat"]).Trim();
                                if (sNedvij.Substring(2, 1) == "1") oDvij.Comment = ((string)dtVHod.Rows[i]["Prim1"]).Trim();
                                if (sNedvij.Substring(3, 1) == "1") oDvij.Obremenenie = ((string)dtVHod.Rows[i]["Ogranich"]).Trim();

                                if (sNedvij.Substring(4, 1) == "1") oDvij.CenaKadastr = Convert.ToDecimal(dtVHod.Rows[i]["kadastrcen"]);
                                if (sNedvij.Substring(5, 1) == "1") oDvij.CenaBalans = Convert.ToDecimal(dtVHod.Rows[i]["Cena_ok"]); //Cena_ok
                                if (sNedvij.Substring(6, 1) == "1") oDvij.CenaOstat = Convert.ToDecimal(dtVHod.Rows[i]["Summ_ok"]); //Summ_ok

                                if (sNedvij.Substring(7, 1) == "1") oDvij.PodRazdelImu = oPodRazdelImu;
                                if (sNedvij.Substring(8, 1) == "1") oDvij.Balansoderjatel = oBalansoderjatel;

                                if (sNedvij.Substring(9, 1) == "1") oDvij.InventNumber = ((string)dtVHod.Rows[i]["numinv"]).Trim();
                                if (sNedvij.Substring(10, 1) == "1" && dtVHod.Rows[i]["Datvvod"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Datvvod"]) != new DateTime(1899, 12, 30)) oDvij.DateVvoda = Convert.ToDateTime(dtVHod.Rows[i]["Datvvod"]); //Datvvod        //Datvvod
                                if (sNedvij.Substring(11, 1) == "1") oDvij.SrokIspolz = (int)dtVHod.Rows[i]["mes_isp"]; //mes_isp        //mes_isp
                                if (sNedvij.Substring(12, 1) == "1" && dtVHod.Rows[i]["Date_out"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Date_out"]) != new DateTime(1899, 12, 30)) oDvij.DateIspolz = Convert.ToDateTime(dtVHod.Rows[i]["Date_out"]); //Date_out       //Date_out
                                if (sNedvij.Substring(13, 1) == "1") oDvij.Kolvo = Convert.ToInt32(dtVHod.Rows[i]["Kolm_ok"]); //Kolm_ok         

                                if (sNedvij.Substring(14, 1) == "1") oDvij.MOL = oMOL;
                                if (sNedvij.Substring(15, 1) == "1") oDvij.Podrazdelenie = oPodrazdelenie;

                                // Position 16 replaces the FlMain incoming documents and position
                                // 17 below the outgoing ones, as in the code "1" branch.
                                if (sNedvij.Substring(16, 1) == "1" && oDocumentImuIn != null)
                                {
                                    foreach (set_DocumentImuIn item in oDvij.DocumentsImuIn.Cast<set_DocumentImuIn>().ToList())
                                    {
                                        if (item.FlMain)
                                        {
                                            oSession.Delete(item);
                                            oSession.PurgeDeletedObjects();
                                        }
                                    }
                                    oDvij.DocumentsImuIn.Add(oDocumentImuIn);
                                }
                                if (sNedvij.Substring(17, 1) == "1" && oDocumentImuOut != null)
                                {
                                    foreach (set_DocumentImuOut item in oDvij.DocumentsImuOut.Cast<set_DocumentImuOut>().ToList())
                                    {
                                        if (item.FlMain)
                                        {
                                            oSession.Delete(item);
                                            oSession.PurgeDeletedObjects();
                                        }
                                    }
                                    oDvij.DocumentsImuOut.Add(oDocumentImuOut);
                                }

                                if (sNedvij.Substring(18, 1) == "1" && dtVHod.Rows[i]["Datizg"].GetType() != typeof(DBNull) && Convert.ToDateTime(dtVHod.Rows[i]["Datizg"]) != new DateTime(1899, 12, 30)) oDvij.DateIzgotov = Convert.ToDateTime(dtVHod.Rows[i]["Datizg"]); //Datizg         //Datizg

                                if (sNedvij.Substring(19, 1) == "1") oDvij.Marka = ((string)dtVHod.Rows[i]["Zav_num"]).Trim(); //Zav_num         //Zav_num 
                                if (sNedvij.Substring(20, 1) == "1") oDvij.Pasport = ((string)dtVHod.Rows[i]["Model"]).Trim(); //Model

                                // Saves each synchronized movable record at the end of its row.
                                oSession.Save(oDvij);
                            }
                            progressBarImport.PerformStep();
                        }

                        // Every set_Imu of the chosen holder gets exist set to whether its old_id
                        // appeared in the file. With DBF ids 5 and 7, a record with old_id 9
                        // becomes exist = false and one with old_id 7 becomes true. Records of
                        // other holders are left as they are.
                        oXpcImu = new XPCollection<set_Imu>(oSession, new BinaryOperator("Balansoderjatel", oBalansoderjatel));

                        // The progress bar is reused for this pass, ranged to the number of holder
                        // records.
                        progressBarImport.Properties.Step = 1;
                        progressBarImport.Properties.Minimum = 0;
                        progressBarImport.Properties.Maximum = 0;
                        progressBarImport.Properties.Maximum = oXpcImu.Count;

                        foreach (set_Imu item in oXpcImu)
                        {
                            item.exist = lIdMatUse.Contains(item.old_id);
                            progressBarImport.PerformStep();
                        }
                        oSession.Save(oXpcImu);


                    }
                    // Excel path: the user picks a folder that must contain a workbook named
                    // NeDvij. Sheet 1 yields set_ImuNeDvij rows and sheet 2 set_ImuDvij rows, all
                    // linked to a newly created holder rather than the one chosen in the combo.
                    if (iFormImport == 1)
                    {
                        //Excel
                        FolderBrowserDialog folderBrowserDialogDBF = new FolderBrowserDialog();
                        if (folderBrowserDialogDBF.ShowDialog() != DialogResult.OK) return;

                        // Starts an Excel instance through COM Interop; it is quit after the
                        // second sheet has been read and once more at the end.
                        Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                        //Чистим таблицы
                        if (iImportView == 1)
                        {
                            // Replace mode here deletes all holders, documents and set_Imu records
                            // as well as both record tables, using the collections loaded at the
                            // start of the method; set_Podrazdelenie and set_MOL are kept.
                            oSession.Delete(oXpcBalsans);
                            oSession.Delete(oXpcDocumentImuIn);
                            oSession.Delete(oXpcDocumentImuOut);
                            oSession.Delete(oXpcImuNeDvij);
                            oSession.Delete(oXpcImuDvij);
                            oSession.Delete(oXpcImu);
                            oSession.PurgeDeletedObjects();
                        }

                        // Each Excel import creates its own holder, flagged with FlBalans and
                        // given the session's organisation; the current date and time in FullName
                        // keeps successive imports apart.
                        oBalansoderjatel = new set_Kontragent(oSession);
                        oBalansoderjatel.FullName = "Новый балансодержатель" + DateTime.Now.ToString();
                        oBalansoderjatel.FlBalans = true;
                        oBalansoderjatel.Org = SOLRILIAGlobal.oXpo.GetOrgBySession(oSession);
                        oXpcBalsans.Add(oBalansoderjatel);
                        oSession.Save(oXpcBalsans);

                        Microsoft.Office.Interop.Excel._Workbook xlBook = xlApp.Workbooks.Open(folderBrowserDialogDBF.SelectedPath + "\\" + @"NeDvij", Type.Missing, Type.Missing,
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);



                        // Worksheet indexes are 1-based in Excel.
                        xlSheet = (Microsoft.Office.Interop.Excel._Worksheet)xlBook.Worksheets[1];
                        xlSheet.Select();

                        int iCoulmns = 0;
                        int iRow = 0;
                        int iNumRow = 0;
                        int iNumColumn = 0;
                        // xlApp.Cells[iCoulmns, iRow] is the cell in row 5, column 1, where the
                        // data block must start. Its CurrentRegion gives the last used row and
                        // column: for a region starting at row 3 with 10 rows, iNumRow = 10 + 3 -
                        // 1 = 12. The range from that cell to that corner is selected and read.
                        iCoulmns = 5;
                        iRow = 1;
                        iNumRow = (xlApp.Cells[iCoulmns, iRow] as Microsoft.Office.Interop.Excel.Range).CurrentRegion.EntireRow.get_Resize(Type.Missing, Type.Missing).Count;
                        iNumRow = iNumRow + (xlApp.Cells[iCoulmns, iRow] as Microsoft.Office.Interop.Excel.Range).CurrentRegion.Row - 1;
                        iNumColumn = (xlApp.Cells[iCoulmns, iRow] as Microsoft.Office.Interop.Excel.Range).CurrentRegion.EntireColumn.get_Resize(Type.Missing, Type.Missing).Count;
                        iNumColumn = iNumColumn + (xlApp.Cells[iCoulmns, iRow] as Microsoft.Office.Interop.Excel.Range).CurrentRegion.Column - 1;
                        xlApp.Range[xlApp.Cells[iCoulmns, iRow], xlApp.Cells[iNumRow, iNumColumn]].Select();

                        // get_Value returns a 1-based object[,] indexed by row and column, with
                        // null for empty cells; GetLength(0) gives the row count stored in
                        // iColomns.
                        object[,] myValues = (xlApp.Selection as Microsoft.Office.Interop.Excel.Range).get_Value(System.Reflection.Missing.Value);

                        Int32 iColomns = myValues.GetLength(0);

                        // Sheet 1 columns: 1 name, 2 and 3 address parts joined by a space, 4
                        // cadastral number, 5 area, 6 balance price, 7 amount subtracted from it
                        // for CenaOstat, 8 cadastral price, 9 DateReestrIn, 10 OsnovaniePriobr.
                        for (Int32 iRw = 1; iRw <= iColomns; iRw++)
                        {
                            Application.DoEvents();
                            oNeDvij = new set_ImuNeDvij(oSession)
                            {
                                g_id = Guid.NewGuid().ToString()
                            };
                            if (myValues[iRw, 1] != null) oNeDvij.Name = myValues[iRw, 1].ToString().Trim();
                            if (myValues[iRw, 1] != null) oNeDvij.FullName = myValues[iRw, 1].ToString().Trim();
                            if (myValues[iRw, 2] != null) oNeDvij.Adres = myValues[iRw, 2].ToString().Trim();
                            if (myValues[iRw, 3] != null) oNeDvij.Adres = oNeDvij.Adres + " " + myValues[iRw, 3].ToString().Trim();
                            if (myValues[iRw, 4] != null) oNeDvij.KadastrNumber = myValues[iRw, 4].ToString().Trim();
                            if (myValues[iRw, 5] != null) oNeDvij.Area = Convert.ToDecimal(myValues[iRw, 5].ToString().Trim());
                            if (myValues[iRw, 6] != null) oNeDvij.CenaBalans = Convert.ToDecimal(myValues[iRw, 6].ToString().Trim());
                            // Column 7 may hold a percentage: "100%" is replaced by the balance
                            // price and "0%" by zero before the subtraction, so with a price of
                            // 1000, "100%" gives CenaOstat 0, "0%" gives 1000 and 250 gives 750.
                            // Any other percentage text fails Convert.ToDecimal and ends the
                            // import in the catch.
                            if (myValues[iRw, 7] != null && myValues[iRw, 7].ToString().Trim() == "100%") myValues[iRw, 7] = myValues[iRw, 6];
                            if (myValues[iRw, 7] != null && myValues[iRw, 7].ToString().Trim() == "0%") myValues[iRw, 7] = 0;
                            if (myValues[iRw, 6] != null && myValues[iRw, 7] != null) oNeDvij.CenaOstat = Convert.ToDecimal(myValues[iRw, 6].ToString().Trim()) - Convert.ToDecimal(myValues[iRw, 7].ToString().Trim());
                            // Dots are turned into commas before parsing, so this value parses as
                            // a decimal where the current culture uses a comma separator; columns
                            // 5 and 6 are parsed without this replacement.
                            if (myValues[iRw, 8] != null) oNeDvij.CenaKadastr = Convert.ToDecimal(myValues[iRw, 8].ToString().Trim().Replace('.', ','));
                            if (myValues[iRw, 9] != null && myValues[iRw, 9].ToString().Trim() != string.Empty) oNeDvij.DateReestrIn = Convert.ToDateTime(myValues[iRw, 9].ToString().Trim());
                            if (myValues[iRw, 10] != null) oNeDvij.OsnovaniePriobr = myValues[iRw, 10].ToString().Trim();

                            // Every sheet-1 row goes into the subsection named "Жилые помещения"
                            // and gets the type chosen in cmbTypeReestr, both looked up again for
                            // each row.
                            oNeDvij.PodRazdelImu = (set_PodRazdelImu)oSession.FindObject(typeof(set_PodRazdelImu), new BinaryOperator("Name", "Жилые помещения"));
                            oNeDvij.TypeReestr = (set_TypeReestr)oSession.FindObject(typeof(set_TypeReestr), new BinaryOperator("EnumTypeReestr", iTypeReestr));
                            oNeDvij.Balansoderjatel = oBalansoderjatel;
                            oSession.Save(oNeDvij);
                        }

                        // Sheet 2 is located with the same anchor cell and region logic as sheet
                        // 1.
                        xlSheet = (Microsoft.Office.Interop.Excel._Worksheet)xlBook.Worksheets[2];
                        xlSheet.Select();

                        iNumRow = (xlApp.Cells[iCoulmns, iRow] as Microsoft.Office.Interop.Excel.Range).CurrentRegion.EntireRow.get_Resize(Type.Missing, Type.Missing).Count;
                        iNumRow = iNumRow + (xlApp.Cells[iCoulmns, iRow] as Microsoft.Office.Interop.Excel.Range).CurrentRegion.Row - 1;
                        iNumColumn = (xlApp.Cells[iCoulmns, iRow] as Microsoft.Office.Interop.Excel.Range).CurrentRegion.EntireColumn.get_Resize(Type.Missing, Type.Missing).Count;
                        iNumColumn = iNumColumn + (xlApp.Cells[iCoulmns, iRow] as Microsoft.Office.Interop.Excel.Range).CurrentRegion.Column - 1;
                        xlApp.Range[xlApp.Cells[iCoulmns, iRow], xlApp.Cells[iNumRow, iNumColumn]].Select();
                        myValues = (xlApp.Selection as Microsoft.Office.Interop.Excel.Range).get_Value(System.Reflection.Missing.Value);

                        // The values are already in myValues, so the workbook is closed and Excel
                        // quit before the rows are processed.
                        xlBook.Close(Type.Missing, Type.Missing, Type.Missing);
                        xlApp.Quit();

                        iColomns = myValues.GetLength(0);
                        string sYear = string.Empty;
                        // Sheet 2 columns: 1 name, 2 balance price, 3 amount subtracted for
                        // CenaOstat with the same percentage handling as sheet 1, 4 commissioning
                        // date or year, 5 OsnovaniePriobr, 7 Obremenenie, which also selects the
                        // register type.
                        for (Int32 iRw = 1; iRw <= iColomns; iRw++)
                        {
                            Application.DoEvents();
                            oDvij = new set_ImuDvij(oSession)
                            {
                                g_id = Guid.NewGuid().ToString()
                            };
                            if (myValues[iRw, 1] != null) oDvij.FullName = myValues[iRw, 1].ToString();
                            if (myValues[iRw, 1] != null) oDvij.Name = myValues[iRw, 1].ToString();
                            if (myValues[iRw, 2] != null) oDvij.CenaBalans = Convert.ToDecimal(myValues[iRw, 2].ToString().Trim().Replace('.', ','));
                            if (myValues[iRw, 3] != null && myValues[iRw, 3].ToString().Trim() == "100%") myValues[iRw, 3] = myValues[iRw, 2];
                            if (myValues[iRw, 3] != null && myValues[iRw, 3].ToString().Trim() == "0%") myValues[iRw, 3] = 0;
                            if (myValues[iRw, 2] != null && myValues[iRw, 3] != null) oDvij.CenaOstat = Convert.ToDecimal(myValues[iRw, 2].ToString().Trim().Replace('.', ',')) - Convert.ToDecimal(myValues[iRw, 3].ToString().Trim().Replace('.', ','));
                            // The text "нет данных" or an empty cell in column 4 leaves DateVvoda
                            // unset. Text containing a dot is parsed as a full date; a
                            // four-character value is taken as a year and becomes the first of
                            // January of that year; anything else is ignored.
                            if (myValues[iRw, 4] != null && myValues[iRw, 4].ToString().Trim() != "нет данных") sYear = myValues[iRw, 4].ToString().Trim(); else sYear = string.Empty;
                            if (sYear.Contains("."))
                            {
                                oDvij.DateVvoda = Convert.ToDateTime(sYear);
                            }
                            else if (sYear.Length == 4)
                            {
                                oDvij.DateVvoda = new DateTime(Convert.ToInt32(sYear), 1, 1);
                            }
                            if (myValues[iRw, 5] != null) oDvij.OsnovaniePriobr = myValues[iRw, 5].ToString().Trim();
                            if (myValues[iRw, 7] != null) oDvij.Obremenenie = myValues[iRw, 7].ToString().Trim();
                            // The register type is picked by key from substrings of column 7,
                            // checked in this order, so a later match overrides an earlier one;
                            // when none matches, TypeReestr stays unset, because cmbTypeReestr is
                            // not used for sheet 2.
                            if (myValues[iRw, 7] != null && myValues[iRw, 7].ToString().Contains("операт")) oDvij.TypeReestr = oSession.GetObjectByKey<set_TypeReestr>(1);
                            if (myValues[iRw, 7] != null && myValues[iRw, 7].ToString().Contains("хозяй")) oDvij.TypeReestr = oSession.GetObjectByKey<set_TypeReestr>(2);
                            if (myValues[iRw, 7] != null && myValues[iRw, 7].ToString().Contains("казн")) oDvij.TypeReestr = oSession.GetObjectByKey<set_TypeReestr>(3);
                            // Every sheet-2 row goes into the subsection named "Транспортные
                            // ср-ва" and is linked to the holder created for this import.
                            oDvij.PodRazdelImu = (set_PodRazdelImu)oSession.FindObject(typeof(set_PodRazdelImu), new BinaryOperator("Name", "Транспортные ср-ва"));
                            oDvij.Balansoderjatel = oBalansoderjatel;
                            oSession.Save(oDvij);
                        }

                        xlApp.Quit();
                        // Only the Excel path ends with this confirmation; the DBF path ends with
                        // just the full progress bar.
                        XtraMessageBox.Show("OK");
                    }

                    // Releases the import session's connection once either path has finished.
                    oSession.Disconnect();
                    GC.Collect();
                }
            }
            catch (Exception Ex)
            {
                // Logs the exception with its stack trace and shows its message followed by _Id,
                // the last DBF row index reached.
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", Ex.Message, Ex.StackTrace));
                XtraMessageBox.Show(Ex.Message + " " + _Id);
            }
        }
    }
}
