using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part in each test: a clean engine, the level's objects, frames; what the engine logs is kept.
public abstract class Host : IDisposable {
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter log = new StringWriter();

	protected Host() {
		Engine.Reset();
		Console.SetOut(log);
	}

	public void Dispose() { Console.SetOut(console); }

	protected static GameObject Make(string name, GameObject parent = null, string tag = "Untagged") { return Levels.Make(name, parent, tag); }

	protected static void Frames(int count, float seconds = 0.02f) {
		for (int i = 0; i < count; i++)
			Engine.Frame(seconds);
	}
}
