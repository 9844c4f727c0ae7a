/*
 * Holds the HTTP server's settings as a serializable object whose properties carry Category,
 * DisplayName and Description attributes, which a PropertyGrid reads to group them under
 * Connection and Logging and to label them in Chinese.
 */
using App.Core;
using System;
using System.ComponentModel;

namespace App.Core 
{
    [Serializable]
	public class ServerSettings
	{
		private string hostName;
		[Category("Connection")]
		[Description("服务器主机名或完整IP地址")]
		[DisplayName("主机名")]
		public string HostName
		{
			get;
		}
		[Description("服务器监控端口，默认端口为80.")]
		[Category("Connection")]
		[DisplayName("端口")]
		public int Port
		{
			get;
			set;
		}
		private int port;
		[Category("Connection")]
		[DisplayName("自动启动")]
		[Description("程序启动时HTTP服务器是否自动启动.")]
		public bool AutoStart
		{
			get;
			set;
		}
		private bool autoStart;
		[Description("返回JSON数据")]
		[Category("Connection")]
		[DisplayName("返回JSON数据")]
		public bool ReturnJson
		{
			get;
			set;
		}
		private bool returnJson;
		[Category("Connection")]
		[DisplayName("请求超时时间")]
		[Description("HTTP请求的超时时间，如果超过该时间后任务尚未运行完成，可转入后台运行利用其他接口查看运行完成后的数据。")]
		public int RequestTimeout
		{
			get;
			set;
		}
		private int requestTimeout;
		[Category("Connection")]
		[Description("HTTP请求的放弃时间，如果超过该时间后任务（包括后台任务）尚未运行完成，则抛弃该任务，不返回任何结果。")]
		[DisplayName("请求放弃时间")]
		public int AbandonTimeout
		{
			get;
			set;
		}
		private int abandonTimeout;
		[Description("是否允许客户端匿名访问，也就是在请求api中不用带user和pwd两个参数")]
		[Category("Connection")]
		[DisplayName("匿名访问")]
		public bool AllowAnonymous
		{
			get;
			set;
		}
		private bool allowAnonymous;
		[Category("Logging")]
		[Description("是否写入日志记录.")]
		[DisplayName("日志存储")]
		public bool EnableLogging
		{
			get;
			set;
		}
		private bool enableLogging;
	}
}
