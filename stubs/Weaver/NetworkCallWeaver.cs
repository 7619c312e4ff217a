// Stand-in for the networking weaver (UNet's build step). A call of a method marked [Command] or
// [ClientRpc] is sent, not run at the call: each such call in the game gets an interceptor that
// hands it to NetworkBehaviour.SendToLaterFrame, which runs it at the next frame on the same object.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace Weaver
{
    [Generator]
    public sealed class NetworkCallWeaver : IIncrementalGenerator
    {
        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var calls = context.SyntaxProvider.CreateSyntaxProvider(
                (node, _) => node is InvocationExpressionSyntax,
                (ctx, _) => Describe(ctx))
                .Where(call => call != null)
                .Collect();
            context.RegisterSourceOutput(calls, (spc, list) =>
            {
                if (list.IsDefaultOrEmpty) return;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("#pragma warning disable CS9113");
                sb.AppendLine("namespace System.Runtime.CompilerServices");
                sb.AppendLine("{");
                sb.AppendLine("    [global::System.AttributeUsage(global::System.AttributeTargets.Method, AllowMultiple = true)]");
                sb.AppendLine("    file sealed class InterceptsLocationAttribute(int version, string data) : global::System.Attribute { }");
                sb.AppendLine("}");
                sb.AppendLine("namespace Weaver.Generated");
                sb.AppendLine("{");
                sb.AppendLine("    file static class NetworkCalls");
                sb.AppendLine("    {");
                int n = 0;
                foreach (string call in list) sb.AppendLine(call.Replace("$N", (n++).ToString()));
                sb.AppendLine("    }");
                sb.AppendLine("}");
                spc.AddSource("NetworkCalls.g.cs", sb.ToString());
            });
        }

        static string Describe(GeneratorSyntaxContext ctx)
        {
            var invocation = (InvocationExpressionSyntax)ctx.Node;
            if (!(ctx.SemanticModel.GetSymbolInfo(invocation).Symbol is IMethodSymbol method) || method.IsStatic) return null;
            bool networked = method.GetAttributes().Any(a =>
                a.AttributeClass?.ToDisplayString() == "UnityEngine.Networking.CommandAttribute" ||
                a.AttributeClass?.ToDisplayString() == "UnityEngine.Networking.ClientRpcAttribute");
            // No Cmd or Rpc name prefix is required here, unlike the UNet weaver, which rejects a
            // Command or ClientRpc without one.
            if (!networked || !method.ReturnsVoid) return null;
#pragma warning disable RSEXPERIMENTAL002
            var location = ctx.SemanticModel.GetInterceptableLocation(invocation);
#pragma warning restore RSEXPERIMENTAL002
            if (location == null) return null;
            string type = method.ContainingType.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat);
            IEnumerable<string> parameters = method.Parameters.Select(p => p.Type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat) + " " + p.Name);
            string args = string.Join(", ", method.Parameters.Select(p => "(object)" + p.Name));
            return "        " + location.GetInterceptsLocationAttributeSyntax() + "\n" +
                   "        public static void Send$N(this " + type + " self" + string.Concat(parameters.Select(p => ", " + p)) + ")\n" +
                   "        {\n" +
                   "            global::UnityEngine.Networking.NetworkBehaviour.SendToLaterFrame(self, \"" + method.Name + "\", new object[] { " + args + " });\n" +
                   "        }";
        }
    }
}
