// The engine's part, and no more: make the GameObject with the game's start behaviour (its Awake
// runs), then run the frame loop (Start, then Update each frame) until the frame count given on
// the command line is reached, or Ctrl+C.
using System;
using System.Threading;
using UnityEngine;
using XMainClient;
using XUtliPoolLib;

int frames = args.Length > 0 ? int.Parse(args[0]) : int.MaxValue;
const float frameTime = 1f / 30f;
bool stop = false;
Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop = true; };

GameObject root = new GameObject("XGame");
root.AddComponent<XGameEntrance>();
for (int i = 0; i < frames && !stop; i++)
{
	EngineLoop.Step(frameTime);
	Thread.Sleep((int)(frameTime * 1000));
}
XSingleton<XDebug>.singleton.AddLog("frames run: ", Time.frameCount.ToString());
