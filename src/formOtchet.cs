/*
 * Builds, browses and deletes reports for the current organization's balance holders. Load opens
 * one session and fills the selectors: balance holders with FlBalans set, visible report types,
 * years and months. It then calls LoadReports, which binds the report list and always ends in
 * LoadDetails, so the lower grid shows the focused report's rows. CreateReport saves a set_Report
 * header and copies each of the balance holder's cards, of the report type's section, into a new
 * details row through CopyMembers. DeleteReport removes the rows and then the header. The session
 * is disconnected in FormClosed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    /// <summary>
    /// Формирование отчетности: отчеты (set_Report) балансодержателей текущей организации;
    /// новый отчет - снимок карточек балансодержателя раздела его типа (set_ImuNeDvij -> set_ReportDetailsNedvijImu,
    /// set_ImuDvij -> set_ReportDetailsDvijImu); строки отчета; удаление отчета со строками.
    /// </summary>
    public class formOtchet : XtraForm
    {
        /// <summary>
        /// Every method here works through this one session; the report and details objects shown
        /// in the grids are loaded from it.
        /// </summary>
        private Session sess;
        private SplitContainer splitContainer;
        private FlowLayoutPanel panelTop;
        private GridControl gridControlReport, gridControlDetails;
        private GridView gridViewReport, gridViewDetails;
        private ComboBoxEdit cmbBalans, cmbTypeReport, cmbYear, cmbMonth;
        private LabelControl lblBalans, lblTypeReport, lblYear, lblMonth;
        private SimpleButton btnCreate, btnDelete;

        public formOtchet()
        {
            InitializeComponent();
        }

        private void formOtchet_Load(object sender, EventArgs e)
        {
            try
            {
                this.sess = SOLRILIAGlobal.oXpo.GetSessionThreadSafeDataLayer();
                set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(this.sess);
                // If GetOrgBySession returns null, org.Oid throws and the catch below reports it.
                foreach (set_Kontragent k in new XPCollection<set_Kontragent>(this.sess, CriteriaOperator.Parse("Org.Oid = ? and FlBalans = ?", org.Oid, true),
                    new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending)))
                    this.cmbBalans.Properties.Items.Add(k);
                foreach (set_TypeReport t in new XPCollection<set_TypeReport>(this.sess, new BinaryOperator("fl_visible", true),
                    new SortProperty("Index", DevExpress.Xpo.DB.SortingDirection.Ascending)))
                    this.cmbTypeReport.Properties.Items.Add(t);
                DateTime date = SOLRILIAGlobal.oApp.WorkDate;
                // For a work year Y the list runs from Y-5 through Y+1, seven entries.
                for (int y = date.Year - 5; y <= date.Year + 1; y++) this.cmbYear.Properties.Items.Add(y);
                for (int m = 1; m <= 12; m++) this.cmbMonth.Properties.Items.Add(m);
                // The values are ints, matching the list items, which btnCreate_Click converts
                // back with Convert.ToInt32.
                this.cmbYear.EditValue = date.Year;
                this.cmbMonth.EditValue = date.Month;
                if (this.cmbBalans.Properties.Items.Count > 0) this.cmbBalans.SelectedIndex = 0;
                if (this.cmbTypeReport.Properties.Items.Count > 0) this.cmbTypeReport.SelectedIndex = 0;
                // Called after the selectors are filled; with the default argument no report is
                // refocused.
                LoadReports();
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void formOtchet_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.sess != null) this.sess.Disconnect();
        }

        /// <summary>Отчеты балансодержателей текущей организации, новые сверху; фокус на отчете oid.</summary>
        public void LoadReports(int oid = -1)
        {
            set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(this.sess);
            // The column list uses property paths, so Balansoderjatel.Name becomes a column keyed
            // by that exact string below.
            XPView view = new XPView(this.sess, typeof(set_Report),
                "Oid;Year;Month;Name;Balansoderjatel.Name;INNBalansoderjatel;INNOrg;UserNameCreate;DateCreate;Comment",
                CriteriaOperator.Parse("Balansoderjatel.Org.Oid = ?", org.Oid));
            // Newest period first; reports of the same year and month are ordered by creation
            // time, latest first.
            view.Sorting = new SortingCollection(
                new SortProperty("Year", DevExpress.Xpo.DB.SortingDirection.Descending),
                new SortProperty("Month", DevExpress.Xpo.DB.SortingDirection.Descending),
                new SortProperty("DateCreate", DevExpress.Xpo.DB.SortingDirection.Descending));
            this.gridControlReport.DataSource = view;
            // The caption lines below look columns up by field name, so they depend on the grid
            // having built a column for each view property.
            this.gridViewReport.Columns["Oid"].Visible = false;
            this.gridViewReport.Columns["Year"].Caption = "Год";
            this.gridViewReport.Columns["Month"].Caption = "Месяц";
            this.gridViewReport.Columns["Name"].Caption = "Отчет";
            this.gridViewReport.Columns["Balansoderjatel.Name"].Caption = "Балансодержатель";
            this.gridViewReport.Columns["INNBalansoderjatel"].Caption = "ИНН балансодержателя";
            this.gridViewReport.Columns["INNOrg"].Caption = "ИНН организации";
            this.gridViewReport.Columns["UserNameCreate"].Caption = "Сформировал";
            this.gridViewReport.Columns["DateCreate"].Caption = "Дата формирования";
            this.gridViewReport.Columns["Comment"].Caption = "Комментарий";
            this.gridViewReport.Columns["DateCreate"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridViewReport.Columns["DateCreate"].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            // LocateByValue returns a negative handle when the key is not in the list, and then
            // focus is left unchanged.
            if (oid >= 0)
            {
                int row = this.gridViewReport.LocateByValue("Oid", oid);
                if (row >= 0) this.gridViewReport.FocusedRowHandle = row;
            }
            // Called directly because rebinding may leave the focused handle unchanged, so
            // FocusedRowChanged cannot be counted on.
            LoadDetails();
        }

        /// <summary>Строки отчета, выбранного в списке.</summary>
        private void LoadDetails()
        {
            // A negative handle means no data row is focused (for example an empty list), so the
            // lower grid is cleared.
            object oid = this.gridViewReport.FocusedRowHandle < 0 ? null : this.gridViewReport.GetFocusedRowCellValue("Oid");
            set_Report report = oid == null ? null : this.sess.GetObjectByKey<set_Report>(Convert.ToInt32(oid));
            if (report == null)
            {
                this.gridControlDetails.DataSource = null;
                return;
            }
            // The two details types have different members, so old columns are dropped and the
            // grid builds new ones for the bound type.
            this.gridViewDetails.Columns.Clear();
            // Rows come in Index order, which is the order in which CreateReport numbered them.
            this.gridControlDetails.DataSource = new XPCollection(this.sess, DetailsType(report.EnTypeReport), new BinaryOperator("Report", report),
                new SortProperty("Index", DevExpress.Xpo.DB.SortingDirection.Ascending));
            this.gridViewDetails.Columns["Oid"].Visible = false;
            this.gridViewDetails.Columns["Report"].Visible = false;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridViewDetails.Columns)
            {
                string caption;
                // Fields with no entry in DetailsCaptions keep the grid's default caption.
                if (DetailsCaptions.TryGetValue(column.FieldName, out caption)) column.Caption = caption;
                // Matches both DateReestrIn and DateReestrOut. Empty source dates arrive as
                // DateTime.MinValue (see CopyMembers).
                if (column.FieldName.StartsWith("DateReestr"))
                {
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    column.DisplayFormat.FormatString = "dd.MM.yyyy";
                }
            }
        }

        /// <summary>
        /// Captions keyed by field name, shared by both details types.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> DetailsCaptions = new System.Collections.Generic.Dictionary<string, string>
        {
            { "Index", "№" }, { "Kod", "Код" }, { "Name", "Наименование" }, { "Comment", "Комментарий" }, { "NumReestr", "Номер реестра" },
            { "DateReestrIn", "Дата регистрации" }, { "DateReestrOut", "Дата выбытия" }, { "KadastrNumber", "Кадастровый номер" },
            { "InventNumber", "Инвентарный номер" }, { "Area", "Площадь (м²)" }, { "Adres", "Адрес" }, { "Kolvo", "Количество" },
            { "CenaKadastr", "Кадастровая стоимость" }, { "CenaBalans", "Балансовая стоимость" }, { "CenaOstat", "Остаточная стоимость" },
            { "PodRazdelImu", "Подраздел" }
        };

        /// <summary>
        /// Only ImuDvij maps to movable property; every other value, including an unknown one, maps
        /// to set_ImuNeDvij. DetailsType below splits the same way, so cards and rows stay paired.
        /// </summary>
        private static Type ImuType(int enType)
        {
            return enType == (int)enTypeReport.ImuDvij ? typeof(set_ImuDvij) : typeof(set_ImuNeDvij);
        }

        private static Type DetailsType(int enType)
        {
            return enType == (int)enTypeReport.ImuDvij ? typeof(set_ReportDetailsDvijImu) : typeof(set_ReportDetailsNedvijImu);
        }

        /// <summary>
        /// Формирует отчет балансодержателя за год и месяц: строки - снимок его карточек раздела типа отчета.
        /// Возвращает ключ отчета.
        /// </summary>
        public int CreateReport(int balansOid, int typeReportOid, int year, int month)
        {
            set_Kontragent balans = this.sess.GetObjectByKey<set_Kontragent>(balansOid);
            set_TypeReport type = this.sess.GetObjectByKey<set_TypeReport>(typeReportOid);
            set_Org org = SOLRILIAGlobal.oXpo.GetOrgBySession(this.sess);
            // The header stores INN values and the user name as copied values. Name example: a
            // type named T, month 3, year Y gives "T за 03.Y".
            set_Report report = new set_Report(this.sess)
            {
                g_id = Guid.NewGuid().ToString(),
                Year = year,
                Month = month,
                TypeReport = type,
                EnTypeReport = type.EnumTypeReport,
                Name = String.Format("{0} за {1:00}.{2}", type.Name, month, year),
                Balansoderjatel = balans,
                INNBalansoderjatel = balans.INN,
                INNOrg = org.INN,
                UserNameCreate = SOLRILIAGlobal.oApp.User,
                DateCreate = DateTime.Now
            };
            // The header is saved before any row is created, so each row can reference it.
            report.Save();
            // Rows are numbered from 1: the first card copied gets Index 1.
            int index = 0;
            // The card collection has no sort, so the numbering follows the order the collection
            // returns.
            foreach (set_Imu imu in new XPCollection(this.sess, ImuType(type.EnumTypeReport), new BinaryOperator("Balansoderjatel", balans)))
            {
                // Activator passes the session to the details type's constructor. The cast
                // requires both details types to derive from set_ReportDetails.
                set_ReportDetails details = (set_ReportDetails)Activator.CreateInstance(DetailsType(type.EnumTypeReport), this.sess);
                // Index and Report are assigned after the copy, so a same-named card member cannot
                // overwrite them.
                CopyMembers(imu, details);
                details.Index = ++index;
                details.Report = report;
                details.Save();
            }
            // Reloads the list with focus on the new report, which also shows its rows.
            LoadReports(report.Oid);
            return report.Oid;
        }

        /// <summary>
        /// Копирует в строку отчета одноименные члены карточки: пустая дата (DateTime?) - DateTime.MinValue,
        /// ссылка в строковый член - ее наименование.
        /// </summary>
        private static void CopyMembers(set_Imu imu, set_ReportDetails details)
        {
            foreach (MemberInfo target in details.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                Type targetType = MemberType(target);
                // Members that cannot be both read and written are skipped. So are members
                // declared outside set_ReportDetails and its subclasses, for example anything
                // inherited from the persistence base classes.
                if (targetType == null || !typeof(set_ReportDetails).IsAssignableFrom(target.DeclaringType)) continue;
                MemberInfo[] sources = imu.GetType().GetMember(target.Name, BindingFlags.Public | BindingFlags.Instance);
                // The card must have exactly one public instance member of that name, and it must
                // pass the same MemberType test; otherwise the target is skipped.
                Type sourceType = sources.Length == 1 ? MemberType(sources[0]) : null;
                if (sourceType == null) continue;
                object value = sources[0] is FieldInfo ? ((FieldInfo)sources[0]).GetValue(imu) : ((PropertyInfo)sources[0]).GetValue(imu, null);
                // Three cases are copied. Equal types are copied as they are. From Nullable<T> to
                // T, a null becomes default(T): a null DateTime? becomes DateTime.MinValue and a
                // null decimal? becomes 0. A persistent object going into a string becomes its
                // ToString(). Every other type pairing is skipped.
                if (sourceType == targetType) { }
                else if (Nullable.GetUnderlyingType(sourceType) == targetType) value = value ?? Activator.CreateInstance(targetType);
                else if (targetType == typeof(string) && typeof(XPBaseObject).IsAssignableFrom(sourceType)) value = value == null ? null : value.ToString();
                else continue;
                if (target is FieldInfo) ((FieldInfo)target).SetValue(details, value);
                else ((PropertyInfo)target).SetValue(details, value, null);
            }
        }

        /// <summary>
        /// Returns null for read-only fields, properties lacking a getter or setter, indexers, and
        /// any member that is neither a field nor a property.
        /// </summary>
        private static Type MemberType(MemberInfo m)
        {
            if (m is FieldInfo) return ((FieldInfo)m).IsInitOnly ? null : ((FieldInfo)m).FieldType;
            PropertyInfo p = m as PropertyInfo;
            return p != null && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 ? p.PropertyType : null;
        }

        /// <summary>Удаляет отчет вместе с его строками.</summary>
        public void DeleteReport(int reportOid)
        {
            set_Report report = this.sess.GetObjectByKey<set_Report>(reportOid);
            // An unknown key does nothing and does not reload the list.
            if (report == null) return;
            // Queried through the base type, so rows of either details type that point at this
            // report are matched. Rows go before the header they reference.
            foreach (set_ReportDetails details in new XPCollection<set_ReportDetails>(this.sess, new BinaryOperator("Report", report)))
                details.Delete();
            report.Delete();
            LoadReports();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                set_Kontragent balans = this.cmbBalans.SelectedItem as set_Kontragent;
                set_TypeReport type = this.cmbTypeReport.SelectedItem as set_TypeReport;
                // All four selections are required; a missing one only shows a notice.
                if (balans == null || type == null || this.cmbYear.EditValue == null || this.cmbMonth.EditValue == null)
                {
                    XtraMessageBox.Show("Выберите балансодержателя, тип отчета, год и месяц.", "Формирование отчетности", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                CreateReport(balans.Oid, type.Oid, Convert.ToInt32(this.cmbYear.EditValue), Convert.ToInt32(this.cmbMonth.EditValue));
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens without a focused report row.
                if (this.gridViewReport.FocusedRowHandle < 0) return;
                if (XtraMessageBox.Show("Удалить отчет \"" + this.gridViewReport.GetFocusedRowCellValue("Name") + "\" ?", "Удаление",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                DeleteReport(Convert.ToInt32(this.gridViewReport.GetFocusedRowCellValue("Oid")));
            }
            catch (Exception ex)
            {
                SOLRILIAGlobal._logger.Debug(String.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void gridViewReport_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Skips events that fire before Load has opened the session.
            if (this.sess != null) LoadDetails();
        }

        /// <summary>
        /// Builds the layout in code. The selector strip is docked at the top, and a horizontal
        /// split holds reports above and details below. Selector text editing is disabled, so only
        /// list values can be chosen. Both grids are read-only, and the Load and FormClosed
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.panelTop = new FlowLayoutPanel();
            this.gridControlReport = new GridControl();
            this.gridViewReport = new GridView();
            this.gridControlDetails = new GridControl();
            this.gridViewDetails = new GridView();
            this.cmbBalans = new ComboBoxEdit();
            this.cmbTypeReport = new ComboBoxEdit();
            this.cmbYear = new ComboBoxEdit();
            this.cmbMonth = new ComboBoxEdit();
            this.lblBalans = new LabelControl();
            this.lblTypeReport = new LabelControl();
            this.lblYear = new LabelControl();
            this.lblMonth = new LabelControl();
            this.btnCreate = new SimpleButton();
            this.btnDelete = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetails)).BeginInit();
            this.SuspendLayout();
            // строка выбора: балансодержатель, тип отчета, год, месяц
            this.lblBalans.Text = "Балансодержатель:";
            this.cmbBalans.Size = new Size(260, 20);
            this.lblTypeReport.Text = "Тип отчета:";
            this.cmbTypeReport.Size = new Size(220, 20);
            this.lblYear.Text = "Год:";
            this.cmbYear.Size = new Size(60, 20);
            this.lblMonth.Text = "Месяц:";
            this.cmbMonth.Size = new Size(45, 20);
            foreach (ComboBoxEdit cmb in new[] { this.cmbBalans, this.cmbTypeReport, this.cmbYear, this.cmbMonth })
                cmb.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (LabelControl lbl in new[] { this.lblBalans, this.lblTypeReport, this.lblYear, this.lblMonth })
                lbl.Margin = new Padding(8, 7, 3, 0);
            this.btnCreate.Size = new Size(100, 23);
            this.btnCreate.Text = "Сформировать";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.Text = "Удалить";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 32;
            this.panelTop.Padding = new Padding(0, 3, 0, 0);
            this.panelTop.Controls.AddRange(new Control[] { this.lblBalans, this.cmbBalans, this.lblTypeReport, this.cmbTypeReport,
                this.lblYear, this.cmbYear, this.lblMonth, this.cmbMonth, this.btnCreate, this.btnDelete });
            // отчеты сверху, строки выбранного отчета снизу
            this.gridControlReport.Dock = DockStyle.Fill;
            this.gridControlReport.MainView = this.gridViewReport;
            this.gridControlReport.Name = "gridControlReport";
            this.gridControlReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewReport });
            this.gridViewReport.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridViewReport.GridControl = this.gridControlReport;
            this.gridViewReport.Name = "gridViewReport";
            this.gridViewReport.OptionsBehavior.Editable = false;
            this.gridViewReport.OptionsView.ShowGroupPanel = false;
            this.gridViewReport.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewReport_FocusedRowChanged);
            this.gridControlDetails.Dock = DockStyle.Fill;
            this.gridControlDetails.MainView = this.gridViewDetails;
            this.gridControlDetails.Name = "gridControlDetails";
            this.gridControlDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewDetails });
            this.gridViewDetails.GridControl = this.gridControlDetails;
            this.gridViewDetails.Name = "gridViewDetails";
            this.gridViewDetails.OptionsBehavior.Editable = false;
            this.gridViewDetails.OptionsView.ShowGroupPanel = false;
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.gridControlReport);
            this.splitContainer.Panel2.Controls.Add(this.gridControlDetails);
            this.ClientSize = new Size(1100, 600);
            this.splitContainer.SplitterDistance = 220;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelTop);
            this.Name = "formOtchet";
            this.Text = "Формирование Отчетности";
            this.Load += new EventHandler(this.formOtchet_Load);
            this.FormClosed += new FormClosedEventHandler(this.formOtchet_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetails)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
