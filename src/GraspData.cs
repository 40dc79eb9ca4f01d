/*
 * Builds SQL fragments for a sale bill's header, its detail lines and the customer list, all aimed
 * at a database named at runtime, and loads one bill header as a multi-line text summary.
 * Initial_GraspSQL must run before LoadBill, because the fragment fields start empty. Callers join
 * a Main part, optionally an Other part, and a Table part into one query. LoadBill reads through
 * MSSQLHelper and reports a failure both in a message box and in the returned string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ReadData;
namespace GraspNETSaleBillCopyTool
{
    public class GraspData
    {


        public void Initial_GraspSQL(string DBName)
        {
            // Doubling "]" keeps the name inside its bracketed identifier, so "a]b" becomes
            // "[a]]b]". A null name becomes empty.
            DBName = (DBName ?? "").Replace("]", "]]");

            SQL_BillMain = @"select a.[Date] as 单据日期,a.[Number] as 单据编号,b.[Name] as 客户名称 ,a.[Summary] as 摘要 ,a.[Total] as 单据金额 , a.[Vchcode] as 单据标识";
            SQL_BillOther = @", a.[BillType] ,a.[VchType] ,a.[Vchcode] ,a.[Draft],a.[Redold],a.[Date],a.[Number] ,a.[BtypeId],a.[BranchId] ,a.[BranchId2],a.[EtypeId] ,a.[KtypeId] ,a.[KtypeId2] ,a.[IfCheck] ,a.[Checke] ,a.[Period] ,a.[RedWord] ,a.[Account] ,a.[InputNo] ,a.[Qty] ,a.[Total] ,a.[InvoiceTag] ,a.[InvoiceTotal] ,a.[Dtypeid] ,a.[VipCardID] ,a.[VipDiscount],a.[BarterType] ,a.[InputNO1] ,a.[InputNO2] ,a.[InputNO3] ,a.[InputNO4],a.[InputNO5],a.[CheckAndAccept] ,a.[IfTally],a.[LimitTime] ,a.[DlyVchcode] ,a.[ZdDiscount] ,a.[ZdDiscountprice] ,a.[Preferential] ,a.[AcceptState] ,a.[AtypeId] ,a.[AtypeTotal] ,a.[ExpandId] ,a.[BackMoney] ,a.[IsExported] ,a.[Flag] ,a.[YSYFTotal] ,a.[ForeignVchcode] ,a.[AccountTime] ,a.[SiteId],a.[RetailBackFlag],a.[CurrUnDoIntegral]  ,a.[LastUnDoIntegral],a.[VerifyFlow] ,a.[LJYSYFTotal],a.[ForeVIPBalance],a.[OrderList],a.[Summary],a.[SkipFlag],a.[Comment],a.[Xw_Vsf1],a.[Xw_Vsf2],a.[Xw_Vsf3],a.[Xw_Vsf4],a.[Xw_Vsf5],a.[Btypeid2],a.[BranchId3] ,a.[PHID],a.[PrintNum],a.[checkdate],a.[TypeItem],a.[SourceVchType],a.[BillSource],a.[OgnVchCode],a.[NtfList],a.[Transit],a.[Address],a.[LinkMan],a.[LinkTel],a.[CreateDate],a.[Ems],a.[EMSAddTel] ";
            SQL_BillTable = " FROM [" + DBName + "].[dbo].[SaleBill] a left join [" + DBName + "].[dbo].[btype] b on a.btypeid=b.typeid ";

            // The sign of quantity and amount is flipped, so a stored Qty of -3 shows as 3.
            SQL_BillDataMain = "select b.[Name] ,a.[Qty]*(-1) as 数量 ,a.[Price] as 单价,a.[total]*(-1) as 金额";
            SQL_BillDataOther = @" ,a.*";
            SQL_BillDataTable = " FROM [" + DBName + "].[dbo].[SaleBillData]"+" a   left join["+DBName+ "].[dbo].[Ptype] b on a.ptypeid=b.typeid ";

            SQL_CusMain = "select [UserCode] as 客户编码,[FullName] as 客户名称,[SonCount] as 下属单位数,[TypeID] ,[ParID] as 上级单位";
            // Only customers whose UserCode is not null and not a single space are listed.
            SQL_CusTable = " FROM [" + DBName + "].[dbo].[Btype] a  where (a.UserCode is not null)  and (a.UserCode<>' ') ";
        }
        public string ExecName = "dbo.CopySaleBillM";

        public string SQL_BillMain = "";
        public string SQL_BillOther = "";
        public string SQL_BillTable ="";

        public string SQL_BillDataMain = "";
        public string SQL_BillDataOther = "";
        public string SQL_BillDataTable = "";

        public string SQL_CusMain = "";
        public string SQL_CusTable = "";

        public string RunningMessage, RunningError;


        public string LoadBill(MSSQLHelper MSSQLH, string _BillVchCode) {
            try
            {
                string sql = SQL_BillMain + SQL_BillTable;
                // long.Parse turns the code into a number before it is joined into the SQL text.
                // Input that is not numeric throws a FormatException, which the catch below
                // handles.
                sql = sql + " where a.Vchcode=" + long.Parse(_BillVchCode) + " ";

                SqlDataReader Billreader = MSSQLH.ReadSingleRow(sql);
                string MString = "";
                if (Billreader.HasRows)
                {
                    // Each row overwrites MString, so when several rows match, only the last row's
                    // summary is returned. When no row matches, the result is empty.
                    while (Billreader.Read())
                    {
                        MString = "单据日期："+Billreader.GetValue(0).ToString() + "\n"; 
                        MString = MString + "单据编号：" + Billreader.GetValue(1).ToString() + "\n"; 
                        MString = MString + "客户名称：" + Billreader.GetValue(2).ToString() + "\n"; 
                        MString = MString + "单据摘要：" + Billreader.GetValue(3).ToString()+"\n"; 
                        // The amount line has no trailing newline.
                        MString = MString + "单据金额：" + Billreader.GetValue(4).ToString(); 

                    }
                }
                Billreader.Close();
                return MString;
            } catch (Exception e) {
                MessageBox.Show(e.Message, "单据信息加载错误", MessageBoxButtons.OK);
                return e.Message;
            }

            
        }

    }
}
