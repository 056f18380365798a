// Stand-in printer (a device is not rebuilt): the SOAP side. An HttpListener on 127.0.0.1 reads
// each envelope with XmlDocument, dispatches on the body element's name, checks the session
// token of the "user_token" header (login excepted) and writes the answer element.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace DeviceStandIn
{
	public class SoapServer
	{
		private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string AuthNs = "http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization";

		private readonly DeviceState state;
		private readonly HttpListener listener = new HttpListener();
		private int enumerationCount;

		public SoapServer(DeviceState state, int port)
		{
			this.state = state;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		}

		public void Start()
		{
			listener.Start();
			Thread thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(_ => Respond(context));
			}
		}

		private void Respond(HttpListenerContext context)
		{
			string body;
			int status = 200;
			try
			{
				XmlDocument request = new XmlDocument();
				request.Load(context.Request.InputStream);
				XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
				ns.AddNamespace("s", SoapNs);
				ns.AddNamespace("a", AuthNs);
				XmlElement operation = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Body/*", ns);
				XmlNode token = request.SelectSingleNode("/s:Envelope/s:Header/a:user_token/a:token", ns);
				lock (state.Sync)
				{
					body = Dispatch(operation, token == null ? null : token.InnerText);
				}
			}
			catch (Exception ex)
			{
				status = 500;
				body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElementEscape(ex.Message) + "</faultstring></soap:Fault>";
			}
			byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static string SecurityElementEscape(string text)
		{
			return System.Security.SecurityElement.Escape(text);
		}

		private string Dispatch(XmlElement request, string token)
		{
			string name = request.LocalName;
			if (!name.EndsWith("Request"))
			{
				throw new InvalidOperationException("unknown operation " + name);
			}
			string operation = name.Substring(0, name.Length - "Request".Length);
			if (operation == "login")
			{
				return Login(request);
			}
			if (token == null || !state.Sessions.Contains(token))
			{
				throw new UnauthorizedAccessException("no valid user_token for " + operation);
			}
			Answer answer = new Answer(operation, request.NamespaceURI);
			switch (operation)
			{
				case "logout":
					state.Sessions.Remove(token);
					answer.Result("result_success");
					break;
				case "get_account_configuration":
					answer.Result("result_success");
					answer.Open("account_management");
					foreach (string field in new string[] { "account_mode", "print_counter_mode" })
					{
						WriteConfiguration(answer, field);
					}
					foreach (string[] media in state.MediaCounters)
					{
						answer.Open("media_counter_setting").Value("kind", media[0]).Value("paper_size", media[1]).Value("paper_type", media[2]).Close();
					}
					WriteConfiguration(answer, "limit_sheet_over_cancel");
					WriteConfiguration(answer, "unknown_code_print_permission");
					answer.Close();
					break;
				case "set_account_configuration":
					SetConfiguration(Child(request, "account_management"));
					answer.Result("result_success");
					break;
				case "create_account_information_enumeration":
					string id = "enum-" + (++enumerationCount);
					state.Enumerations[id] = state.AllAccounts();
					state.EnumerationPageSizes[id] = Math.Max(1, int.Parse(Text(request, "number") ?? "20"));
					answer.Result("result_success").Value("enumeration", id);
					break;
				case "get_account_information_list":
					ListPage(answer, Text(request, "enumeration"));
					break;
				case "destroy_account_information_enumeration":
					string destroyed = Text(request, "enumeration");
					answer.Result(state.Enumerations.Remove(destroyed) && state.EnumerationPageSizes.Remove(destroyed) ? "result_success" : "no_such_entry");
					break;
				case "search_account_information_by_code":
					Account found = state.Find(Text(request, "code"));
					answer.Result(found == null ? "no_such_entry" : "result_success");
					if (found != null)
					{
						WriteAccount(answer, "account_information", found);
					}
					break;
				case "get_counter":
					Account counted = state.Find(Text(request, "code"));
					answer.Result(counted == null ? "no_such_entry" : "result_success");
					if (counted != null)
					{
						foreach (string kind in DeviceState.CounterKinds)
						{
							answer.Open("counter").Value("kind", kind).Value("count", counted.Counters[kind].ToString()).Close();
						}
					}
					break;
				case "clear_counter":
					Account cleared = state.Find(Text(request, "code"));
					if (cleared != null)
					{
						DeviceState.ClearCounters(cleared);
					}
					answer.Result(cleared == null ? "no_such_entry" : "result_success");
					break;
				case "clear_all_counter":
					state.AllAccounts().ForEach(DeviceState.ClearCounters);
					answer.Result("result_success");
					break;
				case "delete_all_account_information":
					state.Accounts.Clear();
					answer.Result("result_success");
					break;
				case "add_account_information":
					answer.Result(AddAccounts(Children(request, "information")));
					break;
				case "update_account_information":
					answer.Result(UpdateAccounts(Children(request, "information")));
					break;
				case "delete_account_information":
					answer.Result(DeleteAccounts(Children(request, "code")));
					break;
				case "get_system_setting":
					answer.Result("result_success").Open("information").Open("job_accounting_setting").Value("mode", state.JobAccounting).Close().Close();
					break;
				case "set_system_setting":
					XmlElement jobAccounting = Child(Child(request, "information"), "job_accounting_setting");
					if (Text(jobAccounting, "mode") != null)
					{
						state.JobAccounting = Text(jobAccounting, "mode");
					}
					answer.Result("result_success");
					break;
				case "execute_backup_data":
					answer.Result(state.BackupRunning ? "NG" : "OK");
					state.BackupRunning = true;
					break;
				case "cancel_backup_data":
					answer.Result(state.BackupRunning ? "OK" : "NG");
					state.BackupRunning = false;
					break;
				default:
					throw new InvalidOperationException("unknown operation " + operation);
			}
			return answer.ToString();
		}

		private string Login(XmlElement request)
		{
			Answer answer = new Answer("login", request.NamespaceURI);
			if (state.CheckLogin(Text(request, "user_name"), Text(request, "password")))
			{
				string token = Guid.NewGuid().ToString("N");
				state.Sessions.Add(token);
				answer.Result("result_success").Value("token", token);
			}
			else
			{
				answer.Result("authentication_failure");
			}
			return answer.ToString();
		}

		private void WriteConfiguration(Answer answer, string field)
		{
			string value;
			if (state.Configuration.TryGetValue(field, out value))
			{
				answer.Value(field, value);
			}
		}

		private void SetConfiguration(XmlElement management)
		{
			if (management == null)
			{
				return;
			}
			List<XmlElement> media = Children(management, "media_counter_setting");
			if (media.Count != 0)
			{
				state.MediaCounters.Clear();
				media.ForEach(m => state.MediaCounters.Add(new string[] { Text(m, "kind"), Text(m, "paper_size"), Text(m, "paper_type") }));
			}
			foreach (string field in new string[] { "account_mode", "print_counter_mode", "limit_sheet_over_cancel", "unknown_code_print_permission" })
			{
				if (Text(management, field) != null)
				{
					state.Configuration[field] = Text(management, field);
				}
			}
		}

		private void ListPage(Answer answer, string enumeration)
		{
			List<Account> remaining;
			if (enumeration == null || !state.Enumerations.TryGetValue(enumeration, out remaining))
			{
				answer.Result("no_such_entry");
				return;
			}
			int size = state.EnumerationPageSizes[enumeration];
			List<Account> page = remaining.GetRange(0, Math.Min(size, remaining.Count));
			remaining.RemoveRange(0, page.Count);
			// The last page is the one that leaves nothing behind.
			answer.Result(remaining.Count == 0 ? "partial_result_success" : "result_success");
			page.ForEach(a => WriteAccount(answer, "account_information", a));
		}

		private static void WriteAccount(Answer answer, string element, Account account)
		{
			answer.Open(element);
			answer.Open("group").Value("code", account.Code).Value("name", account.Name).Value("furigana", account.Furigana).Close();
			// An account without a fax port setting is sent without its limit block.
			if (account.FaxPort != null)
			{
				answer.Open("limit").Value("limit_fax_port", account.FaxPort);
				foreach (KeyValuePair<string, Limit> limit in account.Limits)
				{
					answer.Open("limit_setting").Value("kind", limit.Key).Value("mode", limit.Value.Mode).Value("count", limit.Value.Count.ToString()).Close();
				}
				answer.Close();
			}
			answer.Close();
		}

		private string AddAccounts(List<XmlElement> entries)
		{
			foreach (XmlElement entry in entries)
			{
				if (state.Find(Text(Child(entry, "group"), "code")) != null)
				{
					return "entry_exist";
				}
			}
			if (state.Accounts.Count + entries.Count > state.MaxAccounts)
			{
				return "full";
			}
			foreach (XmlElement entry in entries)
			{
				XmlElement group = Child(entry, "group");
				string code = Text(group, "code");
				Account account = state.AddAccount(code, Text(group, "name"), Text(group, "furigana"));
				ApplyLimits(account, Child(entry, "limit"));
			}
			return "result_success";
		}

		private string UpdateAccounts(List<XmlElement> entries)
		{
			foreach (XmlElement entry in entries)
			{
				if (state.Find(Text(Child(entry, "group"), "code")) == null)
				{
					return "no_such_entry";
				}
			}
			foreach (XmlElement entry in entries)
			{
				XmlElement group = Child(entry, "group");
				Account account = state.Find(Text(group, "code"));
				account.Name = Text(group, "name") ?? account.Name;
				account.Furigana = Text(group, "furigana") ?? account.Furigana;
				ApplyLimits(account, Child(entry, "limit"));
			}
			return "result_success";
		}

		private string DeleteAccounts(List<XmlElement> codes)
		{
			List<Account> accounts = new List<Account>();
			foreach (XmlElement code in codes)
			{
				Account account = state.Find(code.InnerText);
				if (account == null)
				{
					return "no_such_entry";
				}
				accounts.Add(account);
			}
			accounts.ForEach(a => state.Accounts.Remove(a));
			return "result_success";
		}

		private static void ApplyLimits(Account account, XmlElement limit)
		{
			if (limit == null)
			{
				return;
			}
			account.FaxPort = Text(limit, "limit_fax_port") ?? account.FaxPort;
			foreach (XmlElement setting in Children(limit, "limit_setting"))
			{
				Limit entry = account.GetLimit(Text(setting, "kind"));
				entry.Mode = Text(setting, "mode") ?? entry.Mode;
				entry.Count = long.Parse(Text(setting, "count") ?? entry.Count.ToString());
			}
		}

		private static XmlElement Child(XmlElement parent, string name)
		{
			return parent == null ? null : Children(parent, name).Find(e => true);
		}

		private static List<XmlElement> Children(XmlElement parent, string name)
		{
			List<XmlElement> children = new List<XmlElement>();
			foreach (XmlNode node in parent.ChildNodes)
			{
				if (node is XmlElement && node.LocalName == name)
				{
					children.Add((XmlElement)node);
				}
			}
			return children;
		}

		private static string Text(XmlElement parent, string name)
		{
			XmlElement child = Child(parent, name);
			return child == null ? null : child.InnerText;
		}

		/// <summary>Writes an answer element in the request's namespace.</summary>
		private class Answer
		{
			private readonly StringBuilder text = new StringBuilder();
			private readonly XmlWriter writer;

			public Answer(string operation, string ns)
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.OmitXmlDeclaration = true;
				settings.ConformanceLevel = ConformanceLevel.Fragment;
				writer = XmlWriter.Create(text, settings);
				writer.WriteStartElement(operation + "Response", ns);
			}

			public Answer Result(string code)
			{
				return Value("result", code);
			}

			public Answer Value(string name, string value)
			{
				if (value != null)
				{
					writer.WriteElementString(name, value);
				}
				return this;
			}

			public Answer Open(string name)
			{
				writer.WriteStartElement(name);
				return this;
			}

			public Answer Close()
			{
				writer.WriteEndElement();
				return this;
			}

			public override string ToString()
			{
				writer.WriteEndElement();
				writer.Flush();
				return text.ToString();
			}
		}
	}
}
