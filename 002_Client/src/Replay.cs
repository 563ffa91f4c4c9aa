/*
 * Draws a debug panel that drives ScreenRecorder.Instance with buttons to start, stop, discard and
 * preview a recording and to toggle live view. Stop, Discard and Preview sit in row 0 or row 2
 * depending on recorder state, so their position shows the state. set logs "name:info" lines,
 * keeping the 20 newest.
 */
using UnityEngine;
using System.Collections.Generic;

public class Replay : MonoBehaviour {

	string lasttxt;
	readonly List<string>listinfos;
	// Use this for initialization
	public Replay()
	{
		listinfos = new List<string>();
	}

	void OnGUI()
	{
		GUI.Label(lablerc(0),lasttxt);
		// Starts at 2 so the log list begins two rows below lasttxt, at y=360.
		int i =2;
		foreach(string e in listinfos)
		{
			GUI.Label(lablerc(i),e);
			i++;
		}

		if(!ScreenRecorder.Instance.isAvailable)
		{
			if( GUI.Button(rc(6,0), "is not Available ") )
			{
				set("rrrrr","kkkkkkkkk");
			}
		}
		if( GUI.Button(rc(0,0), "Start") )
		{
			ScreenRecorder.Instance.Start(true);
		}

		if(ScreenRecorder.Instance.isRecording)
		{
			if( GUI.Button(rc(0,1), "Stop")  )
			{
				ScreenRecorder.Instance.Stop();
			}

			if( GUI.Button(rc(0,2), "Discard") )
			{
				ScreenRecorder.Instance.Discard();
			}
		}else{
			if( GUI.Button(rc(2,1), "Stop") )
			{
				ScreenRecorder.Instance.Stop();
			}
			
			if( GUI.Button(rc(2,2), "Discard") )
			{
				ScreenRecorder.Instance.Discard();
			}
		}
		if(ScreenRecorder.Instance.recordingAvailable)
		{
			if( GUI.Button(rc(0,3), "Preview") )
			{
				ScreenRecorder.Instance.Preview();
			}
		}else{
			if( GUI.Button(rc(2,3), "Preview") )
			{
				ScreenRecorder.Instance.Preview();
			}
		}
		if(ScreenRecorder.Instance.isWindowShowing)
		{
			if(GUI.Button(rc(4,0), "Stop Live") )
			{
				ScreenRecorder.Instance.StopLive();
			}
		}
		else{
			if(GUI.Button(rc(4,0), "Start Live") )
			{
				ScreenRecorder.Instance.StartLive();
			}
		}

	}

	static Rect lablerc(int r)
	{
		// Label rows are 30 pixels apart from y=300, so r=2 gives y=360.
		return new Rect(10,300+r*30,600,24);
	}
	static Rect rc(int row,int col)
	{
		// Buttons sit on a 240-by-60 grid, so rc(2,1) is at (260,140).
		return new Rect(20+col*240,20+row*60,200,40);
	}

	void set(string funcName,string info)
	{
		lasttxt = funcName+":"+info;
		Debug.Log(lasttxt);
		listinfos.Add(lasttxt);
		if(listinfos.Count>20)
		{
			listinfos.RemoveAt(0);
		} 
	}
}
