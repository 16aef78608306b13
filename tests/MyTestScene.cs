/*
 * Test helpers that load the scene into new temporary folders and capture what an action prints;
 * tests run one at a time because capturing swaps the process-wide console writer.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The example's scene on a temporary folder, and what the game prints.
public static class MyTestScene {
	
	public static string NewFolder(){
		return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
	}
	
	public static string Load(){
		string persistentDataPath = NewFolder();
		// Only the second folder's path is returned to the caller; the first is not kept.
		MyScene.Load(NewFolder(), persistentDataPath);
		return persistentDataPath;
	}
	
	public static string Output(Action action){
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			action();
		} finally {
			// The original writer is restored even if the action throws, so later tests print
			// normally.
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
