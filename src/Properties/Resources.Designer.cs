namespace PartyManager.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("PartyManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ar_btn_cancel { get { return ResourceManager.GetString("ar_btn_cancel", resourceCulture); } }
        internal static string ar_btn_ok { get { return ResourceManager.GetString("ar_btn_ok", resourceCulture); } }
        internal static string ar_no_title { get { return ResourceManager.GetString("ar_no_title", resourceCulture); } }
        internal static string ar_title { get { return ResourceManager.GetString("ar_title", resourceCulture); } }
        internal static string global_db_error { get { return ResourceManager.GetString("global_db_error", resourceCulture); } }
        internal static string login_error { get { return ResourceManager.GetString("login_error", resourceCulture); } }
        internal static string login_name { get { return ResourceManager.GetString("login_name", resourceCulture); } }
        internal static string login_note { get { return ResourceManager.GetString("login_note", resourceCulture); } }
        internal static string login_pwd { get { return ResourceManager.GetString("login_pwd", resourceCulture); } }
        internal static string login_title { get { return ResourceManager.GetString("login_title", resourceCulture); } }
        internal static string modifyOrder_btn_editremark { get { return ResourceManager.GetString("modifyOrder_btn_editremark", resourceCulture); } }
        internal static string modifyOrder_no_cusname { get { return ResourceManager.GetString("modifyOrder_no_cusname", resourceCulture); } }
        internal static string mt_title { get { return ResourceManager.GetString("mt_title", resourceCulture); } }
        internal static string party_title { get { return ResourceManager.GetString("party_title", resourceCulture); } }
        internal static string po_btn_add { get { return ResourceManager.GetString("po_btn_add", resourceCulture); } }
        internal static string po_btn_addparty { get { return ResourceManager.GetString("po_btn_addparty", resourceCulture); } }
        internal static string po_btn_cancelorder { get { return ResourceManager.GetString("po_btn_cancelorder", resourceCulture); } }
        internal static string po_btn_del { get { return ResourceManager.GetString("po_btn_del", resourceCulture); } }
        internal static string po_btn_edit { get { return ResourceManager.GetString("po_btn_edit", resourceCulture); } }
        internal static string po_dt_arritime { get { return ResourceManager.GetString("po_dt_arritime", resourceCulture); } }
        internal static string po_dt_cusname { get { return ResourceManager.GetString("po_dt_cusname", resourceCulture); } }
        internal static string po_dt_custel { get { return ResourceManager.GetString("po_dt_custel", resourceCulture); } }
        internal static string po_dt_emp { get { return ResourceManager.GetString("po_dt_emp", resourceCulture); } }
        internal static string po_dt_name { get { return ResourceManager.GetString("po_dt_name", resourceCulture); } }
        internal static string po_dt_ordertime { get { return ResourceManager.GetString("po_dt_ordertime", resourceCulture); } }
        internal static string po_dt_preamount { get { return ResourceManager.GetString("po_dt_preamount", resourceCulture); } }
        internal static string po_dt_remark { get { return ResourceManager.GetString("po_dt_remark", resourceCulture); } }
        internal static string po_dt_saleemp { get { return ResourceManager.GetString("po_dt_saleemp", resourceCulture); } }
        internal static string po_dt_tablenum { get { return ResourceManager.GetString("po_dt_tablenum", resourceCulture); } }
        internal static string po_dt_tablestr { get { return ResourceManager.GetString("po_dt_tablestr", resourceCulture); } }
        internal static string po_dt_type { get { return ResourceManager.GetString("po_dt_type", resourceCulture); } }
        internal static string pq_btn_print { get { return ResourceManager.GetString("pq_btn_print", resourceCulture); } }
        internal static string pq_btn_query { get { return ResourceManager.GetString("pq_btn_query", resourceCulture); } }
        internal static string pq_dt_status { get { return ResourceManager.GetString("pq_dt_status", resourceCulture); } }
        internal static string pq_status_cancel { get { return ResourceManager.GetString("pq_status_cancel", resourceCulture); } }
        internal static string pq_status_pending { get { return ResourceManager.GetString("pq_status_pending", resourceCulture); } }
        internal static string rm_dt_content { get { return ResourceManager.GetString("rm_dt_content", resourceCulture); } }
        internal static string rm_dt_title { get { return ResourceManager.GetString("rm_dt_title", resourceCulture); } }
        internal static string rm_title { get { return ResourceManager.GetString("rm_title", resourceCulture); } }
        internal static string str_sure_cancelOrder { get { return ResourceManager.GetString("str_sure_cancelOrder", resourceCulture); } }
        internal static string str_sure_del { get { return ResourceManager.GetString("str_sure_del", resourceCulture); } }
        internal static string vr_title { get { return ResourceManager.GetString("vr_title", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bg_menuitem { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bg_menuitem", resourceCulture); } }
        internal static global::System.Drawing.Bitmap btn_1 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_1", resourceCulture); } }
        internal static global::System.Drawing.Bitmap btn_1_in { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_1_in", resourceCulture); } }
        internal static global::System.Drawing.Bitmap btn_consume { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_consume", resourceCulture); } }
        internal static global::System.Drawing.Bitmap btn_edit { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_edit", resourceCulture); } }
        internal static global::System.Drawing.Bitmap btn_jian { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_jian", resourceCulture); } }
        internal static global::System.Drawing.Bitmap btn_message { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_message", resourceCulture); } }
        internal static global::System.Drawing.Bitmap btn_plus { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_plus", resourceCulture); } }
        internal static global::System.Drawing.Bitmap btn_preorder { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_preorder", resourceCulture); } }
        internal static global::System.Drawing.Bitmap btn_reamrk { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_reamrk", resourceCulture); } }
        internal static global::System.Drawing.Bitmap cancel { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cancel", resourceCulture); } }
        internal static global::System.Drawing.Bitmap main_help { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("main_help", resourceCulture); } }
        internal static global::System.Drawing.Bitmap main_help_ { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("main_help_", resourceCulture); } }
        internal static global::System.Drawing.Bitmap parties_bkg { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("parties_bkg", resourceCulture); } }
        internal static global::System.Drawing.Bitmap partyOrder_bkg { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("partyOrder_bkg", resourceCulture); } }
        internal static global::System.Drawing.Icon preorder { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("preorder", resourceCulture); } }
    }
}
