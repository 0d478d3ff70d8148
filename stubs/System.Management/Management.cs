// Stand-in for the System.Management (WMI) types that the project calls: searchers, queries, objects and
// event watchers. The instances come from Machine.cs, which reads them off this machine (/proc, /sys).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Management
{
	public class ManagementException : SystemException
	{
		public ManagementException(string message) : base(message)
		{
		}
	}

	public class ManagementScope
	{
		public ManagementScope(string path)
		{
			Path = path;
		}

		public string Path { get; }
	}

	public class ObjectQuery
	{
		public ObjectQuery(string queryString)
		{
			QueryString = queryString;
		}

		public string QueryString { get; }
	}

	/// <summary>A whole SELECT statement or only a class name.</summary>
	public class SelectQuery : ObjectQuery
	{
		public SelectQuery(string queryOrClassName)
			: base(Regex.IsMatch(queryOrClassName, @"^\s*select\s", RegexOptions.IgnoreCase) ? queryOrClassName : "SELECT * FROM " + queryOrClassName)
		{
		}
	}

	public class EventQuery : ObjectQuery
	{
		public EventQuery(string queryString) : base(queryString)
		{
		}
	}

	public class WqlEventQuery : EventQuery
	{
		public WqlEventQuery(string queryString) : base(queryString)
		{
		}
	}

	public class ManagementBaseObject
	{
		internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		internal ManagementBaseObject(string className, string key)
		{
			ClassName = className;
			Key = key;
		}

		internal string ClassName { get; }

		/// <summary>What tells two instances of the class apart (the key property's value).</summary>
		internal string Key { get; }

		public object this[string propertyName]
		{
			get => GetPropertyValue(propertyName);
			set => Properties[propertyName] = value;
		}

		public object GetPropertyValue(string propertyName)
		{
			if (!Properties.TryGetValue(propertyName, out object value))
				throw new ManagementException("Not found");
			return value;
		}
	}

	public class ManagementObject : ManagementBaseObject
	{
		internal ManagementObject(string className, string key) : base(className, key)
		{
		}

		public object InvokeMethod(string methodName, object[] args)
		{
			return Machine.Invoke(this, methodName, args);
		}
	}

	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		private readonly List<ManagementObject> items;

		internal ManagementObjectCollection(List<ManagementObject> items)
		{
			this.items = items;
		}

		public int Count => items.Count;

		public IEnumerator GetEnumerator() => items.GetEnumerator();

		public void Dispose()
		{
		}
	}

	public class ManagementObjectSearcher : IDisposable
	{
		private static readonly Regex Select = new Regex(@"^\s*select\s+.+?\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private readonly string scope;
		private readonly string query;

		public ManagementObjectSearcher(string queryString) : this("root\\CIMV2", queryString)
		{
		}

		public ManagementObjectSearcher(string scope, string queryString)
		{
			this.scope = scope;
			query = queryString;
		}

		public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) : this(scope.Path, query.QueryString)
		{
		}

		public ManagementObjectCollection Get()
		{
			// This stub accepts only "SELECT ... FROM Class" with nothing after the class name,
			// and throws on a WHERE clause. System.Management instead passes the query to WMI,
			// which filters by it.
			Match m = Select.Match(query);
			if (!m.Success)
				throw new ManagementException("Invalid query");
			return new ManagementObjectCollection(Machine.Instances(scope, m.Groups[1].Value));
		}

		public void Dispose()
		{
		}
	}

	public class EventArrivedEventArgs : EventArgs
	{
		internal EventArrivedEventArgs(ManagementBaseObject newEvent)
		{
			NewEvent = newEvent;
		}

		public ManagementBaseObject NewEvent { get; }
	}

	public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

	/// <summary>
	/// Intrinsic instance events (__InstanceCreationEvent, __InstanceDeletionEvent, __InstanceModificationEvent)
	/// of one class, found by listing the class every WITHIN seconds and comparing with the last list.
	/// </summary>
	public class ManagementEventWatcher : IDisposable
	{
		private static readonly Regex Within = new Regex(
			@"^\s*select\s+\*\s+from\s+__Instance(Creation|Deletion|Modification)Event\s+within\s+([0-9.]+)\s+where\s+TargetInstance\s+isa\s+'(\w+)'\s*$",
			RegexOptions.IgnoreCase);
		private readonly string scope;
		private readonly string kind;
		private readonly double seconds;
		private readonly string className;
		private Timer timer;
		private Dictionary<string, ManagementObject> last;

		public ManagementEventWatcher(EventQuery query) : this(new ManagementScope("root\\CIMV2"), query)
		{
		}

		public ManagementEventWatcher(ManagementScope scope, EventQuery query)
		{
			// This stub rejects any query but this one intrinsic-event form here in the
			// constructor. System.Management keeps the query and reports a bad one only when the
			// watcher starts.
			Match m = Within.Match(query.QueryString);
			if (!m.Success)
				throw new ManagementException("Invalid query");
			this.scope = scope.Path;
			kind = m.Groups[1].Value.ToLowerInvariant();
			seconds = double.Parse(m.Groups[2].Value, Globalization.CultureInfo.InvariantCulture);
			className = m.Groups[3].Value;
		}

		public event EventArrivedEventHandler EventArrived;

		public void Start()
		{
			last = List();
			int ms = (int)(seconds * 1000);
			// A failed poll stops the watching, as a broken WMI connection stops a watcher.
			timer = new Timer(_ => { try { Poll(); } catch (Exception) { Stop(); } }, null, ms, ms);
		}

		public void Stop()
		{
			timer?.Dispose();
			timer = null;
		}

		public void Dispose() => Stop();

		private Dictionary<string, ManagementObject> List()
		{
			return Machine.Instances(scope, className).GroupBy(o => o.Key).ToDictionary(g => g.Key, g => g.First());
		}

		private void Poll()
		{
			Dictionary<string, ManagementObject> now = List();
			var targets = new List<ManagementObject>();
			if (kind == "creation")
				targets.AddRange(now.Where(p => !last.ContainsKey(p.Key)).Select(p => p.Value));
			else if (kind == "deletion")
				targets.AddRange(last.Where(p => !now.ContainsKey(p.Key)).Select(p => p.Value));
			else
				targets.AddRange(now.Where(p => last.ContainsKey(p.Key) && !Same(p.Value, last[p.Key])).Select(p => p.Value));
			last = now;
			foreach (ManagementObject target in targets)
			{
				var e = new ManagementBaseObject("__Instance" + kind + "Event", target.Key);
				e["TargetInstance"] = target;
				EventArrived?.Invoke(this, new EventArrivedEventArgs(e));
			}
		}

		private static bool Same(ManagementBaseObject a, ManagementBaseObject b)
		{
			return a.Properties.All(p => b.Properties.TryGetValue(p.Key, out object v) && Equals(p.Value, v));
		}
	}
}
