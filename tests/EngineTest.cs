using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty level of a 960 x 640 screen, with the log captured.
public abstract class EngineTest : IDisposable
{
	private readonly TextWriter console = Console.Out;
	private readonly StringWriter output = new StringWriter();
	protected readonly string folder = Directory.CreateTempSubdirectory("engine-test").FullName;

	protected EngineTest()
	{
		Host.Reset();
		Console.SetOut(output);
	}

	protected string log { get { return output.ToString(); } }

	protected static Host.Call[] calls(string method)
	{
		return Host.calls.Where(c => c.method == method).ToArray();
	}

	protected string file(string name, string text)
	{
		string path = Path.Combine(folder, name);
		File.WriteAllText(path, text);
		return path;
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(folder, true);
	}
}
