/*
 * Stores a job's records, page addresses and download files as documents in three collections of a
 * per-job database, and answers the same calls the SQL back ends answer. Text conditions become
 * equality specs through Spec and Value, and id lists become documents through ByIds. Record sets
 * start from ResultSet, are narrowed by Matching, and are flattened for display by Table. New
 * documents get their ID from Insert, one above the largest ID in their collection. The job kept
 * by the constructor or CreateJobTable supplies the base folder for deleting downloaded files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Configuration;
using MongoDB;

namespace DataStore
{
    /// <summary>
    /// The job data as documents, in the job's database (Job_ with the JobId): collections
    /// Content, PageUrl and DownloadFile, whose documents hold the same fields as the SQL job
    /// tables (JobTables), ID included. A condition is read as field=value pairs joined by "and"
    /// (values quoted or not); an id list as comma-separated IDs. Documents are matched by their
    /// ID, and every change is written through the collection.
    /// </summary>
    public partial class MongoJobDatabase
    {
        /// <summary>
        /// Each instance opens its own connection from connString; collectionNames lists the
        /// collections that DeletJobDataBase empties.
        /// </summary>
        public MongoJobDatabase(string connString, JobConfig Job)
        {
            ConnectionString = connString;
            job = Job;
            owner = new object();
            CanAddTest = new object();
            mongoDatabase = new Mongo(connString).GetDatabase("Job_" + Job.JobId);
            collectionNames = new List<string> { "Content", "PageUrl", "DownloadFile" };
        }

        /// <summary>
        /// The collection is fetched anew on each access, so nothing is cached between calls.
        /// </summary>
        private IMongoCollection Content
        {
            get { return mongoDatabase.GetCollection("Content"); }
        }

        private IMongoCollection PageUrls
        {
            get { return mongoDatabase.GetCollection("PageUrl"); }
        }

        private IMongoCollection Files
        {
            get { return mongoDatabase.GetCollection("DownloadFile"); }
        }

        /// <summary>
        /// Example: "ID=5 and [Url]='a'" yields {ID: 5, Url: "a"}, with the number as an int and
        /// the quotes and brackets stripped. A pair with no '=' is skipped, and a null or empty
        /// condition yields an empty spec, which matches every document.
        /// </summary>
        private static Document Spec(string condition)
        {
            Document spec = new Document();
            // "and" splits only when whitespace surrounds it, so a value that itself contains "
            // and " is split there too.
            foreach (string pair in Regex.Split(condition ?? "", @"\s+and\s+", RegexOptions.IgnoreCase))
            {
                Match match = Regex.Match(pair, @"^\s*\[?([^=\]\s]+)\]?\s*=\s*'?(.*?)'?\s*$");
                if (match.Success)
                {
                    // When a field appears twice, the later pair replaces the earlier one.
                    spec[match.Groups[1].Value] = Value(match.Groups[1].Value, match.Groups[2].Value);
                }
            }
            return spec;
        }

        /// <summary>
        /// A field's value as the documents hold it: the ID and the flags 已发, IsNewRecord and
        /// IsSelected as numbers (the SQL tables' INT columns), the rest as text.
        /// </summary>
        private static object Value(string field, string text)
        {
            int number;
            // Example: ("ID", "12") gives the int 12, ("ID", "x") stays the text "x", and ("Url",
            // "12") stays "12". A text value never equals a stored int, so it matches no numeric
            // field.
            return (field == "ID" || field == "已发" || field == "IsNewRecord" || field == "IsSelected") && int.TryParse(text, out number) ? (object)number : text;
        }

        /// <summary>
        /// Example: "3, x,5" finds the documents with ID 3 and 5, and "x" is skipped. Null or empty
        /// gives an empty list, and "3,3" returns the same document twice.
        /// </summary>
        private static List<Document> ByIds(IMongoCollection collection, string ids)
        {
            List<Document> found = new List<Document>();
            foreach (string id in (ids ?? "").Split(','))
            {
                int number;
                if (int.TryParse(id.Trim(), out number))
                {
                    found.AddRange(collection.Find(new Document("ID", number)));
                }
            }
            return found;
        }

        /// <summary>
        /// Scans the whole collection. IDs 2 and 7 give 8, and an empty collection gives 1. The
        /// cast requires every document to hold an int ID.
        /// </summary>
        private static int NextId(IMongoCollection collection)
        {
            int max = 0;
            foreach (Document document in collection.Find(new Document()))
            {
                max = Math.Max(max, (int)document["ID"]);
            }
            return max + 1;
        }

        private static int Insert(IMongoCollection collection, Document document)
        {
            int id = NextId(collection);
            // Any ID already in the document is overwritten, so callers can't choose the ID.
            document["ID"] = id;
            collection.Insert(document);
            return id;
        }

        /// <summary>
        /// The count returned is the number of documents passed in, including duplicates, not a
        /// count reported by the server.
        /// </summary>
        private static int Remove(IMongoCollection collection, List<Document> documents)
        {
            foreach (Document document in documents)
            {
                collection.Remove(new Document("ID", document["ID"]));
            }
            return documents.Count;
        }

        /// <summary>
        /// Columns are added as new field names appear. With {ID, Url} then {ID, Title}, the
        /// columns are ID, Url and Title, and the first row's Title is DBNull.
        /// </summary>
        private static DataTable Table(List<Document> documents)
        {
            DataTable table = new DataTable();
            foreach (Document document in documents)
            {
                DataRow row = table.NewRow();
                foreach (KeyValuePair<string, object> field in document)
                {
                    if (!table.Columns.Contains(field.Key))
                    {
                        table.Columns.Add(field.Key);
                    }
                    row[field.Key] = field.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Only records with IsNewRecord = 1 enter a result set; IsSelected = 1 is added when only
        /// selected records are wanted.
        /// </summary>
        private List<Document> ResultSet(bool isSelectSelected)
        {
            Document spec = new Document("IsNewRecord", 1);
            if (isSelectSelected)
            {
                spec.Add("IsSelected", 1);
            }
            return Content.Find(spec);
        }

        /// <summary>
        /// The condition runs as its own query on Content, and the list keeps only documents whose
        /// ID is in that result, keeping the list's own order. An empty condition matches every
        /// record, so the list passes through unchanged.
        /// </summary>
        private List<Document> Matching(List<Document> documents, string condition)
        {
            List<object> ids = Content.Find(Spec(condition)).ConvertAll(d => d["ID"]);
            return documents.FindAll(d => ids.Contains(d["ID"]));
        }

        public override bool DeletePageUrl(string Condition)
        {
            // An empty condition gives an empty spec and so removes every page address.
            PageUrls.Remove(Spec(Condition));
            return true;
        }

        public override bool TruncatePageUrl(string Condition)
        {
            return DeletePageUrl(Condition);
        }

        /// <summary>
        /// Removes the page addresses of the records the condition selects.
        /// </summary>
        public override bool TruncateJobPageUrl(string Condition)
        {
            foreach (Document record in Content.Find(Spec(Condition)))
            {
                // A record without a PageUrl field produces a Url spec of null.
                PageUrls.Remove(new Document("Url", record.ContainsKey("PageUrl") ? record["PageUrl"] : null));
            }
            return true;
        }

        public override bool UrlRepeatInPageUrl(string Url)
        {
            // Compares by the JobTables.MD5 hash stored as UrlMD5 by AddManyCreateUrl, so both
            // sides must use the same hash.
            return PageUrls.Count(new Document("UrlMD5", JobTables.MD5(Url))) > 0;
        }

        public override bool CreatePageUrl(string PageUrl)
        {
            return AddManyCreateUrl(new List<string> { PageUrl }, null);
        }

        public override bool CreateJobTable(JobConfig Job)
        {
            // Creates no collections; it only keeps the job whose BaseFileDir DeleteFilesByIds
            // uses.
            job = Job;
            return true;
        }

        /// <summary>
        /// The store keeps no indexes.
        /// </summary>
        public override bool CreateIndex(string tableName)
        {
            return true;
        }

        public override bool DropIndex(string tableName)
        {
            return true;
        }

        public override int DeleteRecordByIds(string condition)
        {
            return Remove(Content, Content.Find(Spec(condition)));
        }

        public override bool DeletJobDataBase()
        {
            foreach (string name in collectionNames)
            {
                // Removes the documents but leaves the collections and the database in place.
                mongoDatabase.GetCollection(name).Remove(new Document());
            }
            return true;
        }

        public override bool TruncateJobData()
        {
            // Only records are removed; page addresses and download files remain.
            Content.Remove(new Document());
            return true;
        }

        public override bool AddManyCreateUrl(List<string> UrlList, Dictionary<string, string> NewRowFieldsValue)
        {
            foreach (string url in UrlList)
            {
                Document document = new Document("Url", url);
                document["UrlMD5"] = JobTables.MD5(url);
                // Extra fields are applied after Url and UrlMD5, so a "Url" key replaces the
                // address while UrlMD5 keeps the hash of the original. No duplicate check is made
                // here.
                foreach (KeyValuePair<string, string> field in NewRowFieldsValue ?? new Dictionary<string, string>())
                {
                    document[field.Key] = field.Value;
                }
                Insert(PageUrls, document);
            }
            return true;
        }

        public override bool SignContentBool(string condition, bool isDelete, string fileName)
        {
            // Here the condition is read as an id list, not as field pairs.
            foreach (Document record in ByIds(Content, condition))
            {
                if (isDelete)
                {
                    Content.Remove(new Document("ID", record["ID"]));
                }
                else
                {
                    // Each listed record is updated with 已发 = 1, matched by its ID.
                    Content.Update(new Document("已发", 1), new Document("ID", record["ID"]));
                }
            }
            return true;
        }

        public override List<string> GetAllIdsWillDo(string condition, bool isSelectSelected)
        {
            // IDs come back as strings, in the order Content.Find returned the new records.
            return Matching(ResultSet(isSelectSelected), condition).ConvertAll(d => d["ID"].ToString());
        }

        public override int CountAllIdsWillDo(string condition, bool isSelectSelected)
        {
            return Matching(ResultSet(isSelectSelected), condition).Count;
        }

        public override bool AddListUrls(Lv.KeyedList kl, Dictionary<string, string> NewRowFieldsValue)
        {
            foreach (System.Collections.DictionaryEntry entry in kl)
            {
                // Only the keys are stored. Each key is inserted before the next is checked, so a
                // key repeated within the list is added once.
                if (!UrlRepeatInPageUrl(entry.Key.ToString()))
                {
                    AddManyCreateUrl(new List<string> { entry.Key.ToString() }, NewRowFieldsValue);
                }
            }
            return true;
        }

        public override string UpdataJobRecord(string id, Dictionary<string, string> record)
        {
            // The id is read like an id list. The result is the number of documents found, as
            // text, so it is "0" when none match.
            List<Document> found = ByIds(Content, id);
            Document values = new Document();
            foreach (KeyValuePair<string, string> field in record)
            {
                // Values pass through Value, so ID and the flags are stored as ints when they
                // parse.
                values[field.Key] = Value(field.Key, field.Value);
            }
            foreach (Document document in found)
            {
                Content.Update(values, new Document("ID", document["ID"]));
            }
            return found.Count.ToString();
        }

        public override bool UpdataJobField(string condition, string fieldName, string val)
        {
            Content.Update(new Document(fieldName, Value(fieldName, val)), Spec(condition));
            return true;
        }

        public override int DeleteBoolRecord(string condition, bool equalValue, string ids)
        {
            // Here condition is a field name. Example: ids "4,9", condition "IsSelected" and
            // equalValue true remove those of 4 and 9 whose IsSelected is the int 1; the text "1"
            // doesn't match.
            return Remove(Content, ByIds(Content, ids).FindAll(d => d.ContainsKey(condition) && Equals(d[condition], equalValue ? 1 : 0)));
        }

        public override int DeleteJobField(string condition, string colName, string equalvalue)
        {
            Document spec = Spec(condition);
            // The colName pair is set after Spec, so it replaces the same field from the
            // condition.
            spec[colName] = Value(colName, equalvalue);
            return Remove(Content, Content.Find(spec));
        }

        public override int GetAllDataCount()
        {
            return (int)Content.Count(new Document());
        }

        public override int GetCountData(int status)
        {
            return (int)Content.Count(new Document("已发", status));
        }

        public override void DeleteLocalFile(JobConfig Job)
        {
            foreach (Document file in Files.Find(new Document()))
            {
                // FilePath is taken relative to the job's BaseFileDir. Only the disk files are
                // removed; the documents stay.
                string path = Path.Combine(Job.BaseFileDir ?? "", file["FilePath"].ToString());
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
        }

        public override DataTable MakeMultiPage(int pageSize, int PageCount, int currentPage, int totalPageCount, string FilterType, string Condition, string OrderField, bool IsSelectQueued, string SelectField)
        {
            // FilterType and then Condition narrow the new records. Rows keep the order Find
            // returned them in.
            List<Document> records = Matching(Matching(ResultSet(IsSelectQueued), FilterType), Condition);
            // Clamps the page into 1..totalPageCount, with at least one page. Example: currentPage
            // 5 with totalPageCount 3 gives 3, and 0 gives 1.
            int page = Math.Max(1, Math.Min(currentPage, Math.Max(totalPageCount, 1)));
            // Example: pageSize 10, page 3 and 25 records skip 20 and take 5. A skip at or past
            // the end yields an empty table.
            int skip = Math.Min((page - 1) * pageSize, records.Count);
            return Table(records.GetRange(skip, Math.Min(pageSize, records.Count - skip)));
        }

        public override string AddLoopRecordToJob(Dictionary<string, string> SelectedValues)
        {
            // The defaults are set before SelectedValues, so supplied 已发 or IsSelected values win;
            // a supplied ID is replaced by Insert.
            Document record = new Document("IsNewRecord", 1);
            record["已发"] = 0;
            record["IsSelected"] = 0;
            foreach (KeyValuePair<string, string> field in SelectedValues)
            {
                record[field.Key] = Value(field.Key, field.Value);
            }
            return Insert(Content, record).ToString();
        }

        public override void DeleteFilesByIds(string ids)
        {
            List<Document> files = ByIds(Files, ids);
            foreach (Document file in files)
            {
                // The base folder comes from the job kept at construction or by CreateJobTable.
                // Disk files are deleted before their documents are removed.
                string path = Path.Combine(job == null ? "" : job.BaseFileDir ?? "", file["FilePath"].ToString());
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            Remove(Files, files);
        }

        public override int AddDownloadFile(string Keyword, string Thumb, string Poster, string GroupName, string Recommand, string FilePath, string Relation)
        {
            Document file = new Document("Keyword", Keyword);
            file["Thumb"] = Thumb;
            file["Poster"] = Poster;
            file["GroupName"] = GroupName;
            file["Recommand"] = Recommand;
            file["FilePath"] = FilePath;
            file["Relation"] = Relation;
            // Result starts empty; UpdateDownloadFile sets it, and GetDownLoadOKFilesCount counts
            // the files set to "OK".
            file["Result"] = "";
            return Insert(Files, file);
        }

        public override int GetDownLoadOKFilesCount(string condition)
        {
            Document spec = Spec(condition);
            // "OK" replaces any Result pair from the condition.
            spec["Result"] = "OK";
            return (int)Files.Count(spec);
        }

        public override bool UpdateDownloadFile(string condition, string Result)
        {
            Files.Update(new Document("Result", Result), Spec(condition));
            return true;
        }

        public override DataTable LoadDataByIds(string ids, bool isSelectSelected)
        {
            // IsSelected must hold the int 1 for a record to pass when only selected records are
            // wanted.
            return Table(ByIds(Content, ids).FindAll(d => !isSelectSelected || Equals(d["IsSelected"], 1)));
        }
    }
}
