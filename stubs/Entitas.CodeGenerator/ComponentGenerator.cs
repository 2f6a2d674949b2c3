// Stand-in for Entitas's code generator: a Roslyn source generator that writes, from the IComponent
// classes of the compilation, the contexts, entities, matchers and component API that Entitas's
// generator writes into a Unity project. Not the library's tool.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace Entitas.CodeGenerator
{
    [Generator]
    public class ComponentGenerator : IIncrementalGenerator
    {
        static readonly string[] contextNames = { "Game", "Input" };

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            context.RegisterPostInitializationOutput(output =>
            {
                var sb = new StringBuilder();
                foreach (var c in contextNames)
                    sb.AppendLine("public sealed class " + c + "Attribute : Entitas.CodeGeneration.Attributes.ContextAttribute { public " + c + "Attribute() : base(\"" + c + "\") { } }");
                output.AddSource("ContextAttributes.g.cs", sb.ToString());
            });
            var components = context.SyntaxProvider.CreateSyntaxProvider(
                    (node, _) => node is ClassDeclarationSyntax c && c.BaseList != null,
                    (ctx, _) => Describe(ctx.SemanticModel.GetDeclaredSymbol(ctx.Node) as INamedTypeSymbol))
                .Where(c => c != null)
                .Collect();
            context.RegisterSourceOutput(components, (output, list) =>
                output.AddSource("Entitas.g.cs", Generate(list.OrderBy(c => c.name).ToList())));
        }

        static ComponentInfo Describe(INamedTypeSymbol type)
        {
            if (type == null || type.IsAbstract || !type.AllInterfaces.Any(i => i.ToDisplayString() == "Entitas.IComponent"))
                return null;
            var info = new ComponentInfo();
            info.typeName = type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat);
            info.name = type.Name.EndsWith("Component") && type.Name != "Component" ? type.Name.Substring(0, type.Name.Length - 9) : type.Name;
            foreach (var attribute in type.GetAttributes())
            {
                string name = attribute.AttributeClass?.Name ?? "";
                if (name.EndsWith("Attribute"))
                    name = name.Substring(0, name.Length - 9);
                if (contextNames.Contains(name))
                    info.contexts.Add(name);
                if (name == "Unique")
                    info.unique = true;
            }
            if (info.contexts.Count == 0)
                info.contexts.Add("Game");
            foreach (var field in type.GetMembers().OfType<IFieldSymbol>())
            {
                if (!field.IsStatic && !field.IsConst && field.DeclaredAccessibility == Accessibility.Public)
                    info.fields.Add(new KeyValuePair<string, string>(field.Name, field.Type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat)));
            }
            return info;
        }

        static string Generate(List<ComponentInfo> all)
        {
            var sb = new StringBuilder();
            sb.AppendLine("public partial class Contexts");
            sb.AppendLine("{");
            sb.AppendLine("    static Contexts _sharedInstance;");
            sb.AppendLine("    public static Contexts sharedInstance { get { if (_sharedInstance == null) _sharedInstance = new Contexts(); return _sharedInstance; } set { _sharedInstance = value; } }");
            foreach (var c in contextNames)
                sb.AppendLine("    public " + c + "Context " + c.ToLowerInvariant() + " { get; set; }");
            sb.AppendLine("    public Contexts() { " + string.Concat(contextNames.Select(c => c.ToLowerInvariant() + " = new " + c + "Context(); ")) + "}");
            sb.AppendLine("}");
            foreach (var c in contextNames)
                GenerateContext(sb, c, all.Where(i => i.contexts.Contains(c)).ToList());
            return sb.ToString();
        }

        static void GenerateContext(StringBuilder sb, string c, List<ComponentInfo> components)
        {
            string entity = c + "Entity", lookup = c + "ComponentsLookup", matcher = c + "Matcher";
            sb.AppendLine("public static class " + lookup + "\n{");
            for (int i = 0; i < components.Count; i++)
                sb.AppendLine("    public const int " + components[i].name + " = " + i + ";");
            sb.AppendLine("    public const int TotalComponents = " + components.Count + ";\n}");

            sb.AppendLine("public sealed partial class " + matcher + "\n{");
            sb.AppendLine("    public static Entitas.IAllOfMatcher<" + entity + "> AllOf(params Entitas.IMatcher<" + entity + ">[] matchers) { return Entitas.Matcher<" + entity + ">.AllOf(matchers); }");
            foreach (var info in components)
            {
                sb.AppendLine("    static Entitas.IMatcher<" + entity + "> _matcher" + info.name + ";");
                sb.AppendLine("    public static Entitas.IMatcher<" + entity + "> " + info.name + " { get { if (_matcher" + info.name + " == null) _matcher" + info.name + " = Entitas.Matcher<" + entity + ">.AllOf(" + lookup + "." + info.name + "); return _matcher" + info.name + "; } }");
            }
            sb.AppendLine("}");

            sb.AppendLine("public sealed partial class " + entity + " : Entitas.Entity\n{");
            foreach (var info in components)
            {
                string index = lookup + "." + info.name;
                if (info.fields.Count == 0)
                {
                    sb.AppendLine("    static readonly " + info.typeName + " _" + info.lowerName + "Component = new " + info.typeName + "();");
                    sb.AppendLine("    public bool is" + info.name + " { get { return HasComponent(" + index + "); } set { if (value != is" + info.name + ") { if (value) AddComponent(" + index + ", _" + info.lowerName + "Component); else RemoveComponent(" + index + "); } } }");
                    continue;
                }
                // Each Add or Replace here builds a fresh component with new. Entitas's generated
                // code instead takes one from the entity's component pool through CreateComponent,
                // so this stub never reuses removed or replaced components.
                string fill = "var component = new " + info.typeName + "(); " + string.Concat(info.fields.Select(f => "component." + f.Key + " = " + ComponentInfo.Argument(f.Key) + "; "));
                sb.AppendLine("    public " + info.typeName + " " + info.lowerName + " { get { return (" + info.typeName + ")GetComponent(" + index + "); } }");
                sb.AppendLine("    public bool has" + info.name + " { get { return HasComponent(" + index + "); } }");
                sb.AppendLine("    public void Add" + info.name + "(" + info.Parameters() + ") { " + fill + "AddComponent(" + index + ", component); }");
                sb.AppendLine("    public void Replace" + info.name + "(" + info.Parameters() + ") { " + fill + "ReplaceComponent(" + index + ", component); }");
                sb.AppendLine("    public void Remove" + info.name + "() { RemoveComponent(" + index + "); }");
            }
            sb.AppendLine("}");

            sb.AppendLine("public sealed partial class " + c + "Context : Entitas.Context<" + entity + ">\n{");
            sb.AppendLine("    public " + c + "Context() : base(" + lookup + ".TotalComponents) { }");
            foreach (var info in components.Where(i => i.unique))
            {
                string single = info.lowerName + "Entity";
                sb.AppendLine("    public " + entity + " " + single + " { get { return GetGroup(" + matcher + "." + info.name + ").GetSingleEntity(); } }");
                if (info.fields.Count == 0)
                {
                    sb.AppendLine("    public bool is" + info.name + " { get { return " + single + " != null; } set { var entity = " + single + "; if (value != (entity != null)) { if (value) CreateEntity().is" + info.name + " = true; else entity.Destroy(); } } }");
                    continue;
                }
                sb.AppendLine("    public " + info.typeName + " " + info.lowerName + " { get { return " + single + "." + info.lowerName + "; } }");
                sb.AppendLine("    public bool has" + info.name + " { get { return " + single + " != null; } }");
                // Setting a unique component that is already set throws InvalidOperationException
                // in this stub, whereas Entitas's generated code throws an EntitasException.
                sb.AppendLine("    public " + entity + " Set" + info.name + "(" + info.Parameters() + ") { if (has" + info.name + ") throw new System.InvalidOperationException(\"" + info.name + " is unique\"); var entity = CreateEntity(); entity.Add" + info.name + "(" + info.Arguments() + "); return entity; }");
                sb.AppendLine("    public void Replace" + info.name + "(" + info.Parameters() + ") { var entity = " + single + "; if (entity == null) Set" + info.name + "(" + info.Arguments() + "); else entity.Replace" + info.name + "(" + info.Arguments() + "); }");
                sb.AppendLine("    public void Remove" + info.name + "() { " + single + ".Destroy(); }");
            }
            sb.AppendLine("}");
        }
    }
}
