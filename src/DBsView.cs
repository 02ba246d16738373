/*
 * Embeds a database-table view control into a host window and points it at a table named by a
 * URL-like string. The host hands over its objects through OnCreate and PrepareEnv, and calls
 * OnCreateView to place the control's window inside a container. OnStartup sends a title-and-icon
 * event. OpenDBs, also reached through MainActive, first sends the host a view request. It then
 * parses the event's Sender into a driver kind, an OLE DB connection string and a table name, and
 * passes these to the control.
 */
using System;
using System.Windows.Forms;
using MPIFRAMELib;
using DCExecuteKLLib;

using System.Runtime.InteropServices;


namespace DcDBsView
{
    [Guid("C198F7C8-5545-4a70-A63D-40EAA225D102")]
    public class DBsView : IMPIEmbedView, IObjectCategory, IDCPlusInit
    {
        /// <summary>
        /// The embedded control. It is built in the constructor so its window handle exists before
        /// OnCreateView or WinHandle reads it, and OpenDBs fills in its connection details.
        /// </summary>
        private DBsViewCom dbsView;
        /// <summary>
        /// Stored by OnCreate. OpenDBs needs it set first; otherwise its SendMessage call throws
        /// inside the try, and the only result is a message box.
        /// </summary>
        private MPIApplication m_app;
        /// <summary>
        /// Set by PrepareEnv. OnStartup sends its event only when this is non-null, so PrepareEnv
        /// must run before OnStartup.
        /// </summary>
        private DCAppModule m_dcApp;

        /// <summary>
        /// Win32 SetParent, used to make the control's window a child of the host's container
        /// window.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern IntPtr SetParent(IntPtr hWnd, IntPtr parent);

        public DBsView()
        {
            this.dbsView = new DBsViewCom();
        }

        #region IMPIEmbedView 成员
        /// <summary>
        /// The getter always returns null and the setter discards its value.
        /// </summary>
        public IDataBag DataBag
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public void GetObjectCategory(out Guid idCategoryBase, out Guid clsidCategoryImpl)
        {
            // The implementation id equals the class's own Guid attribute.
            idCategoryBase = new Guid("2282AD74-D69E-470D-8203-008DDEDF6825");
            clsidCategoryImpl = new Guid("C198F7C8-5545-4a70-A63D-40EAA225D102");
        }

        public void OnConnect()
        {

        }

        public void OnCreate(MPIApplication pMpiApplication)
        {
            m_app = pMpiApplication;
        }

        /// <summary>
        /// Places the control inside the container handle supplied by the host and reports the
        /// control's handle back through lEmbedViewWnd, the same value WinHandle returns.
        /// </summary>
        public void OnCreateView(int container, ref int lEmbedViewWnd)
        {
            SetParent(this.dbsView.Handle, new IntPtr(container));
            lEmbedViewWnd = (int)this.dbsView.Handle;
        }

        public void OnDisconnect()
        {
        }
        public int WinHandle
        {
            get { return this.dbsView.Handle.ToInt32(); }
        }

        public MPIResource get_Resource(uint iIndex)
        {
            // Only index 0 has a resource; any other index yields null.
            if (iIndex > 0)
            {
                return null;
            }

            MPIResource res = new MPIResource();
            res.Caption = "数据库视窗";
            return res;
        }


        #endregion

        #region IMp3PluginBase 成员


        public void OnShutdown()
        {

        }

        public void OnStartup()
        {
            // The argument holds three '|'-separated fields, the last an icon path, and the target
            // addresses a ChangeTitleAndIcon handler.
            if (m_dcApp != null)
            {
                DCEventArg arg = new DCEventArg();
                arg.Argument = "数据库视窗|数据库视窗|$[MainRoot]DataCenter\\数据中心设计器\\res\\datatable.ico";                                
                arg.Target = "DcIP://DataCenterMenu.DataCenterMenuCom.1/ChangeTitleAndIcon";
                m_dcApp.SetEvent(arg);
            }
        }
        #endregion

        #region IDCPlusInit 成员

        public void PrepareEnv(DCAppModule app)
        {
            m_dcApp = app;
        }

        #endregion

        public string name
        {
            get
            {
                return "数据库视窗";
            }
        }


        /// <summary>
        ///  打开数据库视窗
        /// </summary>
        /// <param name="Argument">事件参数</param>
        /// <returns>返回的响应参数</returns>
        public DCEventRet OpenDBs(DCEventArg Argument)
        {
          
            // Sends the host an MPI_REQUEST_IPP_VIEW message carrying this object. Any exception
            // is shown in a message box, and parsing still goes ahead.
            try
            {
                Guid guid = new Guid();
                int nReserved = 0;
                this.m_app.SendMessage(ref guid, (int)CUSTOM_COMMAND.MPI_REQUEST_IPP_VIEW, 0, ref nReserved, this);                
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            // Every path through this method returns null; its only effect is on the view.
            if (Argument == null || this.dbsView == null)
            {
                return null;
            }

            string dtSource = Argument.Sender;
            if (dtSource != null && dtSource != "")
            {
                // A Sender shorter than four characters, or one missing '?', '=' or the expected
                // separators, throws inside this try and reaches the catch below.
                try
                {
                    string conStr = "";
                    string driver = dtSource.Substring(0, 4);
                    dtSource = dtSource.Substring(dtSource.IndexOf(':', 0)+3);
                	// 解析URL
                        if (String.Compare(driver,"DBMS",true)==0)
                        {                            
                            string parm = "";
                            string query = "";
                            string arg = "";
                            parm = dtSource.Split('?')[1];
                            dtSource = dtSource.Split('?')[0];
                            arg = parm.Split('=')[1];
                            parm = parm.Split('=')[0];
                            if (String.Compare(parm, "driver", true) == 0)
                            {
                                // 连接数据库
                                if(String.Compare(arg, "ACCESS", true)==0)
                                {
                                    driver = "ACCESS";
                                    // Keeps text from one character before the first colon, so any
                                    // prefix before the drive letter is dropped. For
                                    // "C:\d\a.mdb/T1" nothing is cut, and the '/' split gives file
                                    // "C:\d\a.mdb" and table "T1".
                                    dtSource = dtSource.Substring(dtSource.IndexOf(':', 0)-1);
                                    query = dtSource.Split('/')[1];
                                    dtSource = dtSource.Split('/')[0];
                                    string provider = "Microsoft.ACE.OLEDB.12.0";
                                    // A path containing ".mdb" (ignoring case) after its first
                                    // character switches to the Jet 4.0 provider string; anything
                                    // else keeps the ACE 12.0 one.
                                    if (dtSource.IndexOf(".mdb", StringComparison.CurrentCultureIgnoreCase) > 0)
                                    {
                                        provider = "Microsoft.Jet.OLEDB.4.0";
                                    }
                                    conStr = "Provider=" + provider + ";Data Source=" + dtSource + ";Persist Security Info=false";
                                }
                                else
                                    if(String.Compare(arg,"SQLSERVER",true)==0)
                                    {
                                        driver = "SQLSERVER";
                                        // For "u:p@host/db/tbl" the '@' split gives "u:p" and
                                        // "host/db/tbl". The '/' split then gives server "host",
                                        // database "db" and table "tbl", and the ':' split gives
                                        // user "u" and password "p".
                                        string userPassWord = dtSource.Split('@')[0];
                                        string serverForQuery = dtSource.Split('@')[1];
                                        string server = serverForQuery.Split('/')[0];
                                        string database = serverForQuery.Split('/')[1];
                                        query = serverForQuery.Split('/')[2];
                                        this.dbsView.dataBase = database;
                                        string userName = userPassWord.Split(':')[0];
                                        string passWord = userPassWord.Split(':')[1];
                                        conStr = "Provider=SQLOLEDB.1;Data Source=" + server + ";Initial Catalog=" + database +
                                                 ";User ID=" + userName + ";Password=" + passWord + ";Persist Security Info=false";
                                    }
                                    else
                                        if(String.Compare(arg,"ORACLE",true)==0)
                                        {
                                        driver = "ORACLE";
                                        string userPassWord = dtSource.Split('@')[0];
                                        string serverForQuery = dtSource.Split('@')[1];
                                        string server = serverForQuery.Split('/')[0];
                                        string database = serverForQuery.Split('/')[1];
                                        query = serverForQuery.Split('/')[2];
                                        // Unlike the SQLSERVER branch, the connection string
                                        // carries no catalog. The database part is instead
                                        // prefixed to the table, so "host/db/tbl" yields table
                                        // name "db.tbl".
                                        query = database + "." + query;
                                        this.dbsView.dataBase = database;
                                        string userName = userPassWord.Split(':')[0];
                                        string passWord = userPassWord.Split(':')[1];
                                        conStr = "Provider=OraOLEDB.Oracle.1;Data Source=" + server +
                                                 ";User ID=" + userName + ";Password=" + passWord + ";Persist Security Info=false";
                                    }
                                    else
                                        MessageBox.Show("请检查URL参数是否正确。", "出错");
                            }
                            else
                                MessageBox.Show("请检查URL参数是否正确。", "出错");
                            // An unknown driver or parameter leaves conStr empty: the view stays as it was.
                            if (conStr == "") return null;
                            // Replaces "DBMS" with the kind chosen above. All three values reach
                            // the view before LinkDataTable is called with the connection string.
                            this.dbsView.driver = driver;
                            this.dbsView.conStr = conStr;
                            this.dbsView.dataTableName = query;
                            this.dbsView.LinkDataTable(conStr);
                        }
                        else
                        {
                            MessageBox.Show("请检查URL参数是否正确。", "出错");
                        }
                }
                catch (Exception)
                {
                    // Exceptions from Substring, or from indexing a split with too few parts, all
                    // end here with the same message.
                    System.Windows.Forms.MessageBox.Show("请检查URL参数是否正确。", "出错");
                }            
            }
            return null;
        }

        public DCEventRet MainActive(DCEventArg Argument)
        {
            // Behaves exactly as OpenDBs, including the null return.
            return OpenDBs(Argument);
        }
    }
}
