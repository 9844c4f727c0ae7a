/*
 * A serializable search outcome: status, job records, a data table, options, a total, string
 * properties and a title. Binary serialization needs each field type to be serializable too.
 */
namespace App.Models
{
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Windows.Forms;
using App.MainUi;

[Serializable]
public class SearchResult
{
    public Client.HttpServer.Command.Status Status;
    String types;
    public List<JobRecord> Items;
    public DataTable Table;
    public RecordBatch Options;
    public int Total;
    public Dictionary<string, string> Properties;
    public string Title { get; set; }

}
}
