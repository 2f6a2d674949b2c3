// Part of the stand-in for Entitas's code generator; not the library's tool.
using System.Collections.Generic;

namespace Entitas.CodeGenerator
{
    /// <summary>
    /// What the generator needs to know of one component class.
    /// </summary>
    public class ComponentInfo
    {
        public string typeName;
        public string name;
        public bool unique;
        public List<string> contexts = new List<string>();
        public List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public string lowerName
        {
            get { return char.ToLowerInvariant(name[0]) + name.Substring(1); }
        }

        public string Parameters()
        {
            var parts = new List<string>();
            foreach (var field in fields)
                parts.Add(field.Value + " " + Argument(field.Key));
            return string.Join(", ", parts);
        }

        public string Arguments()
        {
            var parts = new List<string>();
            foreach (var field in fields)
                parts.Add(Argument(field.Key));
            return string.Join(", ", parts);
        }

        public static string Argument(string field)
        {
            return "new" + char.ToUpperInvariant(field[0]) + field.Substring(1);
        }
    }
}
