using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

// args: a csc response file (one argument a line), the output file, the folder sources are relative to.
var root = args[2];
var refs = new List<MetadataReference>();
var sources = new List<string>();
foreach (var raw in File.ReadAllLines(args[0]))
{
	var line = raw.Trim();
	if (line.StartsWith("/reference:")) refs.Add(MetadataReference.CreateFromFile(line.Substring(11).Trim('"')));
	else if (line.EndsWith(".cs") && File.Exists(Path.Combine(root, line))) sources.Add(Path.Combine(root, line));
}
var options = new CSharpParseOptions(LanguageVersion.Latest);
var trees = sources.AsParallel().AsOrdered().Select(s => CSharpSyntaxTree.ParseText(File.ReadAllText(s), options, s)).ToList();
var compilation = CSharpCompilation.Create("GARRERIA", trees, refs, new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, allowUnsafe: true));
var errors = trees.AsParallel().SelectMany(t => compilation.GetSemanticModel(t).GetDiagnostics()).Where(d => d.Severity == DiagnosticSeverity.Error)
	.Select(d => { var p = d.Location.GetLineSpan(); return $"{Path.GetRelativePath(root, p.Path)}({p.StartLinePosition.Line + 1},{p.StartLinePosition.Character + 1}): error {d.Id}: {d.GetMessage()}"; })
	.OrderBy(x => x).ToList();
File.WriteAllLines(args[1], errors);
Console.WriteLine($"{errors.Count} errors in {errors.Select(e => e.Split('(')[0]).Distinct().Count()} files of {sources.Count}");
