// Stand-in for WMI (System.Management), which only Windows has: the instances come from the host
// description, by WMI namespace and class. Queries are WQL as the program writes them:
// SELECT * FROM Class, with an optional WHERE Property = literal.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using HostStandIn;
using Newtonsoft.Json.Linq;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            // \\.\ROOT\WMI names the namespace root\WMI on this machine.
            Namespace = Regex.Replace(path, @"^\\\\[^\\]+\\", "");
        }

        internal string Namespace { get; private set; }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        internal string QueryString { get; private set; }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex Wql = new Regex(
            @"^\s*select\s+\*\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*(.+?))?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly ManagementScope _scope;
        private readonly ObjectQuery _query;

        public ManagementObjectSearcher(string queryString)
            : this(new ManagementScope(@"root\cimv2"), new ObjectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            _scope = scope;
            _query = query;
        }

        public ManagementObjectCollection Get()
        {
            Match match = Wql.Match(_query.QueryString);
            if (!match.Success)
                throw new ManagementException("Invalid query: " + _query.QueryString);
            IEnumerable<ManagementObject> instances = ManagementClass.Instances(_scope.Namespace, match.Groups[1].Value);
            if (match.Groups[2].Success)
            {
                string property = match.Groups[2].Value;
                string literal = Literal(match.Groups[3].Value.Trim());
                instances = instances.Where(x => string.Equals(
                    Convert.ToString(x[property], CultureInfo.InvariantCulture), literal, StringComparison.OrdinalIgnoreCase));
            }
            return new ManagementObjectCollection(instances.ToList());
        }

        // A 'quoted' or "quoted" literal loses its quotes and backslash escapes; true, false and
        // numbers stay as written.
        private static string Literal(string text)
        {
            if (text.Length >= 2 && (text[0] == '\'' || text[0] == '"') && text[text.Length - 1] == text[0])
                return Regex.Replace(text.Substring(1, text.Length - 2), @"\\(.)", "$1");
            return text;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string _className;

        /// <summary>
        /// The whole string is taken as a class name in root\cimv2, unlike WMI's ManagementClass,
        /// which reads it as a path. A namespace-qualified path such as root\WMI:SomeClass finds
        /// nothing here.
        /// </summary>
        public ManagementClass(string className)
        {
            _className = className;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Instances(@"root\cimv2", _className).ToList());
        }

        public void Dispose()
        {
        }

        internal static IEnumerable<ManagementObject> Instances(string wmiNamespace, string className)
        {
            JObject namespaces = (JObject)HostDescription.Read()["wmi"];
            JObject classes = namespaces?.GetValue(wmiNamespace, StringComparison.OrdinalIgnoreCase) as JObject;
            JArray instances = classes?.GetValue(className, StringComparison.OrdinalIgnoreCase) as JArray;
            if (instances == null)
                return Enumerable.Empty<ManagementObject>();
            return instances.Cast<JObject>().Select(x => new ManagementObject(x));
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> _properties =
            new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementBaseObject(JObject instance)
        {
            foreach (JProperty property in instance.Properties())
                _properties[property.Name] = ((JValue)property.Value).Value;
        }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        public IEnumerable<PropertyData> Properties
        {
            get { return _properties.Select(x => new PropertyData(x.Key, x.Value)); }
        }

        // A property the instance lacks reads as null, as WMI gives an unset property.
        public object GetPropertyValue(string propertyName)
        {
            // With no class schema, a name the class does not define also reads as null here. WMI
            // instead throws ManagementException with status NotFound for a property the class
            // lacks.
            object value;
            _properties.TryGetValue(propertyName, out value);
            return value;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(JObject instance)
            : base(instance)
        {
        }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message)
            : base(message)
        {
        }
    }
}
