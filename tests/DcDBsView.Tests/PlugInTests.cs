using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DCExecuteKLLib;
using DcDBsViewExample;
using MPIFRAMELib;
using Xunit;

namespace DcDBsView.Tests
{
    public class PlugInTests
    {
        private class EventSink : DCAppModule
        {
            public readonly List<DCEventArg> Events = new List<DCEventArg>();

            public void SetEvent(DCEventArg arg)
            {
                Events.Add(arg);
            }
        }

        [Fact]
        public void GetObjectCategoryNamesTheViewCategoryAndClass()
        {
            Guid category, implementation;
            ((IObjectCategory)new DBsView()).GetObjectCategory(out category, out implementation);
            Assert.Equal(new Guid("2282AD74-D69E-470D-8203-008DDEDF6825"), category);
            Assert.Equal(new Guid("C198F7C8-5545-4a70-A63D-40EAA225D102"), implementation);
        }

        [Fact]
        public void ResourceHasTheCaptionAtIndexZeroOnly()
        {
            IMPIEmbedView view = new DBsView();
            Assert.Equal("数据库视窗", view.get_Resource(0).Caption);
            Assert.Null(view.get_Resource(1));
        }

        [Fact]
        public void StartupChangesTheMenuTitleOnlyAfterPrepareEnv()
        {
            DBsView view = new DBsView();
            EventSink sink = new EventSink();
            view.OnStartup();
            view.PrepareEnv(sink);
            Assert.Empty(sink.Events);
            view.OnStartup();
            DCEventArg arg = Assert.Single(sink.Events);
            Assert.Equal("DcIP://DataCenterMenu.DataCenterMenuCom.1/ChangeTitleAndIcon", arg.Target);
            Assert.StartsWith("数据库视窗|数据库视窗|", arg.Argument);
        }

        [Fact]
        public void OpenDBsRefusesAUrlWithoutQueryOrWithAnotherScheme()
        {
            using (HostForm host = new HostForm())
            using (Modal modal = new Modal())
            {
                host.Open("DBMS://x/C:\\shop.mdb/Orders");
                host.Open("HTTP://x/C:\\shop.mdb/Orders?driver=ACCESS");
                Assert.Equal(new[] { "请检查URL参数是否正确。", "请检查URL参数是否正确。" }, modal.Messages);
            }
        }

        private static string AlterSql(string driver)
        {
            FieldModify dialog = new FieldModify();
            dialog.driver = driver;
            dialog.srcTableName = "shop.Orders";
            dialog.colName = "qty";
            using (new Modal(form =>
            {
                form.Controls["comboBox1"].Text = "整型";
                ((Button)form.Controls["button1"]).PerformClick();
            }))
            {
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
            return dialog.alterSql;
        }

        [Fact]
        public void FieldModifyWritesTheDriversAlterStatement()
        {
            Assert.Equal("ALTER TABLE shop.Orders MODIFY qty INT", AlterSql("ORACLE"));
            Assert.Equal("ALTER TABLE shop.Orders ALTER COLUMN qty INT", AlterSql("SQLSERVER"));
        }

        [Fact]
        public void ReNameFieldRefusesAnEmptyName()
        {
            ReNameField dialog = new ReNameField();
            dialog.fldName = "qty";
            string shown = null;
            using (Modal modal = new Modal(form =>
            {
                shown = form.Controls["textBox1"].Text;
                form.Controls["textBox1"].Text = "";
                ((Button)form.Controls["button1"]).PerformClick();
                form.Controls["textBox1"].Text = "amount";
                ((Button)form.Controls["button1"]).PerformClick();
            }))
            {
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(new[] { "字段名不能为空！" }, modal.Messages);
            }
            Assert.Equal("qty", shown);
            Assert.Equal("amount", dialog.fldName);
        }
    }
}
