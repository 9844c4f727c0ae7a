using System;
using System.Data;
using System.Collections.Generic;
using Lv.Database;
using Configuration;

namespace DataStore
{
    /// <summary>
    /// 所有数据库都必须实现的方法
    /// </summary>
    public abstract class JobDatabase//抽象类（同E接口）
    {
        /// <summary>
        /// Shared lock object for the static caches below; it is never assigned in this class, so
        /// any code that locks on it must initialise it first or the lock will throw.
        /// </summary>
        private static object syncRoot;
        /// <summary>
        /// Static, so cached entries are shared by every job database of every kind for the life of
        /// the process.
        /// </summary>
        private static Dictionary<string, object> instanceCache;
        /// <summary>
        /// Keyed by table, each entry maps field names to strings; static like the instance cache,
        /// so one table's entry is seen by all subclasses.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> tableFieldCache;

        #region==备用SQL语句==
        /// <summary>
        /// 标记内容为已发布操作的SQL语句
        /// </summary>
        public abstract String SqlUpdateTemp { get; }
        /// <summary>
        /// 将内容的IsNewRecord标记为0，使得该条记录不出现在结果集中
        /// </summary>
        public abstract String SqlDeleteTemp { get; }
        /// <summary>
        /// 替换主字符串为新字符串
        /// </summary>
        public abstract String SqlReplaceTemp { get; }
        #endregion

        
        /// <summary>
        /// 获取任务对象
        /// </summary>
        /// <returns></returns>
        public abstract JobConfig LJob { get; }
        /// <summary>
        /// Public field with no setter logic; subclasses that keep their own connection objects
        /// leave it null unless it is set elsewhere.
        /// </summary>
        public Lv.Database.DBOperator Operator;
        /*-----方法：执行SQL,打开表，关闭表，关于Sql的方法------*/
        /// <summary>
        /// 执行某条SQL语句
        /// </summary>
        /// <param name="SQL">某个SQL语句</param>
        /// <returns>受影响行数</returns>
        public abstract int ExeSql(string SQL);
        /// <summary>
        /// 在Url数据表中删除
        /// </summary>
        /// <param name="Condition">条件</param>
        /// <returns></returns>
        public abstract bool DeletePageUrl(string Condition);
        /// <summary>
        /// Each subclass reads the condition in its own dialect, so callers must build it for the
        /// selected database kind.
        /// </summary>
        public abstract bool TruncatePageUrl(string Condition);
        public abstract bool TruncateJobPageUrl(string Condition);
        public abstract bool UrlRepeatInPageUrl(string Url);
        /// <summary>
        /// Returns false on failure rather than throwing; read Error for the reason.
        /// </summary>
        public abstract bool CreatePageUrl(string PageUrl);
        /// <summary>
        /// 添加一个二级分类下的表
        /// </summary>
        /// <param name="Job">要创建表的任务</param>
        /// <returns></returns>
        public abstract bool CreateJobTable(JobConfig Job);
        /// <summary>
        /// Paired with DropIndex; implementations may return true without doing any work.
        /// </summary>
        public abstract bool CreateIndex(string tableName);
        public abstract bool DropIndex(string tableName);
        /// <summary>
        /// 按条件Delete记录，可删除多条记录
        /// </summary>
        /// <param name="condition">可以包含“字段和值”的条件</param>
        /// <returns>受影响行数</returns>
        public abstract int DeleteRecordByIds(string condition);
        /// <summary>
        /// 删除某个任务数据库文件
        /// </summary>
        /// <returns>是否操作成功</returns>
        public abstract bool DeletJobDataBase();
        /// <summary>
        /// (非限制表）清空数据（不可恢复）
        /// </summary>
        /// <returns>是否操作成功</returns>
        public abstract bool TruncateJobData();
        /// <param name="commColList">公共列</param>
        /// <param name="customColList">扩展列</param>
        /// <param name="colList">添加列</param>
        /// <param name="delColList">删除列</param>
        /// <returns>是否操作成功</returns>
        public abstract bool AlterJobTable(List<String> commColList, List<String> customColList, List<String> colList, List<String> delColList);
        /// <summary>
        /// 采集完成后，把所有的网页地址添加进即将下载的Url表,同时添加对应的队列源，队列名称
        /// </summary>
        /// <param name="UrlList"></param>
        /// <param name="NewRowFieldsValue">新行的字段和值</param>
        /// <returns>是否成功添加</returns>
        public abstract bool AddManyCreateUrl(List<string> UrlList, Dictionary<string, string> NewRowFieldsValue);
        /// <summary>
        /// SelectField picks the columns copied into NewJob; IsFilter decides whether rows are
        /// filtered during the copy.
        /// </summary>
        public abstract bool PasteJob(string SelectField, JobConfig NewJob, bool IsFilter);
        /// <summary>
        /// 标记多个数据的被发布状态
        /// </summary>
        /// <param name="condition">条件如：10000005,10000006,10000007,10000008,10000009</param>
        /// <returns>是否操作成功</returns>
        public abstract bool SignContentBool(string condition, bool isDelete, string fileName);
        /// <summary>
        /// 按条件Select记录，可查询多条记录，返回记录主键ID的List
        /// </summary>
        /// <param name="condition">如：当前类型不为空，已发为'false'，标题不为空，然后按抓取时间倒序排列：type like '%|猫眼电影|%' and have_pub!='Ture' and TabTitle is not null order by TabgetTime desc</param>
        /// <param name="isSelectSelected">是否仅查询已经选择好的项目</param>
        /// <returns>ids的list</returns>
        public abstract List<string> GetAllIdsWillDo(string condition, bool isSelectSelected);
        /// <summary>
        /// 获取满足条件的记录总数
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="isSelectSelected"></param>
        /// <returns></returns>
        public abstract int CountAllIdsWillDo(string condition, bool isSelectSelected);
         /// <summary>
        /// 添加KeyedList（适用于采集时过滤重复的项目），返回完整的url和MD5运算是因为，从采集模块中要传入原始的完整url来判断url重复than
        /// </summary>
        /// <param name="kl"></param>
        /// <param name="NewRowFieldsValue"></param>
        /// <returns>包含&MD5值的</returns>
        public abstract bool AddListUrls(Lv.KeyedList kl, Dictionary<string, string> NewRowFieldsValue);
        /// <summary>
        /// 更新Record（适用于读取数据项目的页面内修改数据后保存时使用）
        /// </summary>
        /// <param name="id">主键Dataid</param>
        /// <param name="record">要修改的字段的字段名和值</param>
        /// <returns>受影响行数</returns>
        public abstract String UpdataJobRecord(string id, Dictionary<string, string> record);
        /// <summary>
        /// 按条件修改某个单个字段
        /// </summary>
        /// <param name="condition">可以包含“字段和值”的条件</param>
        /// <param name="fieldName">字段名</param>
        /// <param name="val">值</param>
        /// <returns>受影响行数</returns>
        public abstract bool UpdataJobField(string condition, string fieldName, string val);
        /// <summary>
        /// The ids string holds comma-separated record ids, as in SignContentBool.
        /// </summary>
        public abstract int DeleteBoolRecord(string condition, bool equalValue, string ids);
        public abstract int DeleteJobField(string condition, string colName, string equalvalue);
        /// <summary>
        /// 执行一条数据库非查询类的SQL语句(IntoToLocalSql)
        /// </summary>
        /// <param name="queryString">SQL语句</param>
        /// <returns>受影响的行数</returns>
        public abstract int ExeSqlIdentity(string queryString);
        /// <summary>
        /// Returns the result as a single string, not a table; an empty string can mean no result.
        /// </summary>
        public abstract string ExeQuery(string queryString);

        //获取数据条数
        public abstract int GetAllDataCount();
        /// <summary>
        /// The status value is passed straight to the implementation; the contract fixes no range
        /// for it.
        /// </summary>
        public abstract int GetCountData(int status);
        /// <summary>
        /// Always returns an empty dictionary whatever table is passed, so callers get no rows or
        /// fields from it.
        /// </summary>
        public static Dictionary<string, string> CreateRowDictionary(DataTable table)
        { return new Dictionary<string, string>(); }

        /// <summary>
        /// 得到文件路径将文件删除
        /// </summary>
        /// <param name="Job"></param>
        public abstract void DeleteLocalFile(JobConfig Job);


        /// <summary>
        /// Paging takes both the current page and the total page count, so callers must work these
        /// out before each call, e.g. 95 rows at pageSize 10 gives 10 pages.
        /// </summary>
        public abstract DataTable MakeMultiPage(int pageSize, int PageCount, int currentPage,
            int totalPageCount,string FilterType,string Condition, string OrderField, bool IsSelectQueued, string SelectField);
        /// <summary>
        /// Returns the new record's id as a string.
        /// </summary>
        public abstract string AddLoopRecordToJob(Dictionary<string, string> SelectedValues);
        public abstract void DeleteFilesByIds(string ids);

        /// <summary>
        /// The return is an int id or count that the caller relies on; each implementation decides
        /// which.
        /// </summary>
        public abstract int AddDownloadFile(string Keyword, string Thumb, string Poster, string GroupName, string Recommand, string FilePath, string Relation);
        public abstract DataTable GetDownLoadFiles( string condition);
        public abstract int GetDownLoadOKFilesCount(string condition);
        public abstract bool UpdateDownloadFile(string condition, string Result);
        public abstract DataTable LoadDataByIds(string ids,bool isSelectSelected);

        /// <summary>
        /// Last error message text; it stays null until an implementation sets it.
        /// </summary>
        public abstract string Error { get; }
    }
}
