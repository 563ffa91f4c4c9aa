using System.Security.Cryptography;
using System.Text;
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Lua;


public class VoiceMessage
{
	public enum Stage
	{
		Uninit,
		Ready,
		Preparing,
		Recording,
		Uploading,
		Translating,
		Downloading,
		Playing,
	}
	
	public enum State
	{
		RecordSucceed,
		RecordCanceled,
		
		PlaySucceed,
		PlayCanceled,
		
		PrepareFailed,
		PrepareTimeout,
		
		RecordFailed,
		RecordTimeout,
		
		UploadFailed,
		UploadTimeout,
		
		TranslateFailed,
		TranslateTimeout,
		TranslateNoData,
		
		DownloadFailed,
		DownloadTimeout,
		
		PlayFailed,
		PlayTimeout,
	}
	
	public const float PREPARE_TIMEOUT = 10.0f;
	public const float RECORD_TIMEOUT = 30.0f;
	public const float UPLOAD_TIMEOUT = 10.0f;
	public const float TRANSLATE_TIMEOUT = 10.0f;
	public const float DOWNLOAD_TIMEOUT = 10.0f;
	public const float PLAY_TIMEOUT = 30.0f;
	
	public static readonly VoiceMessage Instance = new VoiceMessage();
	
	public delegate void OnRecordStart();
	public delegate void OnRecordFinished(State state, string text, string url, float length);
	public delegate void OnPlayStart();
	public delegate void OnPlayFinished(State state);
	
	private Stage _stage = Stage.Uninit;
	private VoiceMessageRecorder _recorder;
	private VoiceMessageTranslator _translator;
	private OnRecordStart _recordStartCallback;
	private OnRecordFinished _recordFinishedCallback;
	private OnPlayStart _playStartCallback;
	private OnPlayFinished _playFinishedCallback;
	private bool _recordCanceled;
	private bool _playCanceled;
	private float _time;
	private string _folder;
	private float _lastRecordedVoiceLength;
	private string _lastPlayedVoiceName;
	private MD5 _md5;
	private StringBuilder _builder;
	private Dictionary<string, string> _cacheDict;
	private string _downloadingUrl;
	    
    public VoiceMessage()
    {
        _recorder = new VoiceMessageRecorder();
        _translator = new VoiceMessageTranslator();
        _md5 = MD5.Create();
        _builder = new StringBuilder();
        _cacheDict = new Dictionary<string, string>();
        
#if UNITY_ANDROID
        _recorder = new VoiceMessageRecorderAndroid();
        _translator = new VoiceMessageTranslatorAndroid();
#endif
    }
    
    public bool BeginRecord(OnRecordStart recordStartCallback, OnRecordFinished recordFinishedCallback)
    {
    	if (_stage == Stage.Ready)
    	{
    		_time = Time.time;
    		_recordCanceled = false;
    		_recordStartCallback = recordStartCallback;
    		_recordFinishedCallback = recordFinishedCallback;
    		_recorder.StartRecord("voice", "raw");
    		_stage = Stage.Preparing;
    		return true;
    	}
    	return false;
    }
    
    public bool EndRecord()
    {
    	if (_stage == Stage.Recording)
    	{
    		_recorder.StopRecord();
    		return true;
    	}
    	return false;
    }
    
    public bool CancelRecord()
    {
    	if (_stage == Stage.Preparing || _stage == Stage.Recording || _stage == Stage.Uploading || _stage == Stage.Translating)
    	{
    		_recordCanceled = true;
    		return true;
    	}
    	return false;
    }
    
    public bool BeginPlay(string url, OnPlayStart playStartCallback, OnPlayFinished playFinishedCallback)
    {
    	if (_stage == Stage.Ready)
    	{
    		_time = Time.time;
    		_playCanceled = false;
    		_playStartCallback = playStartCallback;
    		_playFinishedCallback = playFinishedCallback;
    		
    		if (_cacheDict.TryGetValue(url, out _lastPlayedVoiceName))
    		{
    			_recorder.StartPlayback(_lastPlayedVoiceName);
    			_stage = Stage.Playing;
    			if (_playStartCallback != null)
    				_playStartCallback();
    		}
    		else
    		{
    			_lastPlayedVoiceName = UrlToName(url);
    			_downloadingUrl = url;
    			_recorder.DownloadVoice(url, _lastPlayedVoiceName);
    			_stage = Stage.Downloading;
    		}
    		return true;
    	}
    	return false;
    }
    
    public bool CancelPlay()
    {
    	if (_stage == Stage.Downloading || _stage == Stage.Playing)
    	{
    		_playCanceled = true;
    		return true;
    	}
    	return false;
    }
    
    public Stage GetStage()
    {
    	return _stage;
    }
    
    public void ClearCallback()
    {
    	_recordStartCallback = null;
    	_recordFinishedCallback = null;
    	_playStartCallback = null;
    	_playFinishedCallback = null;
    }
    
    public void Init()
    {
    	_folder = System.IO.Path.Combine(Application.persistentDataPath, "voice") + "/";
    	
    	if (Directory.Exists(_folder))
		{
			DirectoryInfo dir = new DirectoryInfo(_folder);
			dir.Delete(true);
		}
		Directory.CreateDirectory(_folder);
		
    	_recorder.Init(_folder);
    	_translator.Init(_folder);
    }

	
	public void Update()
	{
		if (_stage == Stage.Ready)
		{
			return;
		}
		
		if (_stage == Stage.Uninit)
		{
			int isRecorderInited = _recorder.IsInited();
			int isTranslatorInited = _translator.IsInited();
			if (isRecorderInited == 1 && isTranslatorInited == 1)
			{
				_stage = Stage.Ready;
			}
		}
		else if (_stage == Stage.Preparing)
		{
			int isPrepared = _recorder.IsPrepared();
			if (isPrepared == 1)
			{
				if (!_recordCanceled)
				{
					_time = Time.time;
					_stage = Stage.Recording;
					if (_recordStartCallback != null)
						_recordStartCallback();
				}
				else
				{
					_recorder.StopRecord();
					_stage = Stage.Ready;
					if (_recordFinishedCallback != null)
						_recordFinishedCallback(State.RecordCanceled, null, null, 0);
				}
			}
			else if (isPrepared == -1)
			{
				UnityEngine.Debug.LogWarning(_recorder.GetLastError());
				_stage = Stage.Ready;
				if (_recordFinishedCallback != null)
					_recordFinishedCallback(State.PrepareFailed, null, null, 0);
			}
			else if (_time + PREPARE_TIMEOUT < Time.time)
			{
				UnityEngine.Debug.LogWarning("prepare timeout");
				_recorder.StopRecord();
				_stage = Stage.Ready;
				if (_recordFinishedCallback != null)
					_recordFinishedCallback(State.PrepareTimeout, null, null, 0);
			}
		}
		else if (_stage == Stage.Recording)
		{
			int isRecorded = _recorder.IsRecorded();
			if (isRecorded == 1)
			{
				_recorder.UploadVoice("voice");
				int sampleRate = _recorder.GetSampleRate();
				_translator.Translate("raw", sampleRate);
				_lastRecordedVoiceLength = GetVoiceLength("raw", sampleRate);
				_time = Time.time;
				_stage = Stage.Uploading;
			}
			else if (isRecorded == -1)
			{
				UnityEngine.Debug.LogWarning(_recorder.GetLastError());
				_stage = Stage.Ready;
				if (_recordFinishedCallback != null)
					_recordFinishedCallback(State.RecordFailed, null, null, 0);
			}
			else if (_recordCanceled)
			{
				_recorder.StopRecord();
				_stage = Stage.Ready;
				if (_recordFinishedCallback != null)
					_recordFinishedCallback(State.RecordCanceled, null, null, 0);
			}
			else if (_time + RECORD_TIMEOUT < Time.time)
			{
				UnityEngine.Debug.LogWarning("record timeout");
				_recorder.StopRecord();
				_stage = Stage.Ready;
				if (_recordFinishedCallback != null)
					_recordFinishedCallback(State.RecordTimeout, null, null, 0);
			}
		}
		else if (_stage == Stage.Uploading)
		{
			int isUploaded = _recorder.IsUploaded();
			if (isUploaded == 1)
			{
				if (!_recordCanceled)
				{
					_time = Time.time;
					_stage = Stage.Translating;
				}
				else
				{
					_stage = Stage.Ready;
					if (_recordFinishedCallback != null)
						_recordFinishedCallback(State.RecordCanceled, null, null, 0);
				}
			}
			else if (isUploaded == -1)
			{
				UnityEngine.Debug.LogWarning(_recorder.GetLastError());
				_stage = Stage.Ready;
				if (_recordFinishedCallback != null)
					_recordFinishedCallback(State.UploadFailed, null, null, 0);
			}
			else if (_time + UPLOAD_TIMEOUT < Time.time)
			{
				UnityEngine.Debug.LogWarning("upload timeout");
				_stage = Stage.Ready;
				if (_recordFinishedCallback != null)
					_recordFinishedCallback(State.UploadTimeout, null, null, 0);
			}
		}
		else if (_stage == Stage.Translating)
		{
			int isTranslated = _translator.IsTranslated();
			if (isTranslated == 1)
			{
				if (!_recordCanceled)
				{
					_stage = Stage.Ready;
					string text = _translator.GetResult();
					if (_recordFinishedCallback != null)
						_recordFinishedCallback(string.IsNullOrEmpty(text) == false ? State.RecordSucceed : State.TranslateNoData, text, _recorder.GetLastUploadedVoiceUrl(), _lastRecordedVoiceLength);
				}
				else
				{
					_stage = Stage.Ready;
					if (_recordFinishedCallback != null)
						_recordFinishedCallback(State.RecordCanceled, null, null, 0);
				}
			}
			else if (isTranslated == -1)
			{
				UnityEngine.Debug.LogWarning(_translator.GetLastError());
				_stage = Stage.Ready;
				if (_recordFinishedCallback != null)
					_recordFinishedCallback(State.TranslateFailed, null, null, 0);
			}
			else if (_time + TRANSLATE_TIMEOUT < Time.time)
			{
				UnityEngine.Debug.LogWarning("translate timeout");
				_stage = Stage.Ready;
				if (_recordFinishedCallback != null)
					_recordFinishedCallback(State.TranslateTimeout, null, null, 0);
			}
		}
		else if (_stage == Stage.Downloading)
		{
			int isDownloaded = _recorder.IsDownloaded();
			if (isDownloaded == 1)
			{
				_cacheDict[_downloadingUrl] = _lastPlayedVoiceName;
				if (!_playCanceled)
				{
					_recorder.StartPlayback(_lastPlayedVoiceName);
					_time = Time.time;
					_stage = Stage.Playing;
					if (_playStartCallback != null)
						_playStartCallback();
				}
				else
				{
					_stage = Stage.Ready;
					if (_playFinishedCallback != null)
						_playFinishedCallback(State.PlayCanceled);
				}
			}
			else if (isDownloaded == -1)
			{
				UnityEngine.Debug.LogWarning(_recorder.GetLastError());
				_stage = Stage.Ready;
				if (_playFinishedCallback != null)
					_playFinishedCallback(State.DownloadFailed);
			}
			else if (_time + DOWNLOAD_TIMEOUT < Time.time)
			{
				UnityEngine.Debug.LogWarning("download timeout");
				_stage = Stage.Ready;
				if (_playFinishedCallback != null)
					_playFinishedCallback(State.DownloadTimeout);
			}
		}
		else if (_stage == Stage.Playing)
		{
			int isFinished = _recorder.IsPlayFinished();
			if (isFinished == 1)
			{
				_stage = Stage.Ready;
				if (_playFinishedCallback != null)
					_playFinishedCallback(State.PlaySucceed);
			}
			else if (isFinished == -1)
			{
				UnityEngine.Debug.LogWarning(_recorder.GetLastError());
				_stage = Stage.Ready;
				if (_playFinishedCallback != null)
					_playFinishedCallback(State.PlayFailed);
			}
			else if (_playCanceled)
			{
				_recorder.StopPlayback();
				_stage = Stage.Ready;
				if (_playFinishedCallback != null)
					_playFinishedCallback(State.PlayCanceled);
			}
			else if (_time + PLAY_TIMEOUT < Time.time)
			{
				UnityEngine.Debug.LogWarning("play timeout");
				_recorder.StopPlayback();
				_stage = Stage.Ready;
				if (_playFinishedCallback != null)
					_playFinishedCallback(State.PlayTimeout);
			}
		}
	}
    
    private string UrlToName(string url)
    {
    	byte[] buffer = Encoding.ASCII.GetBytes(url);
		byte[] md5result = _md5.ComputeHash(buffer);
		_builder.Length = 0;
		for (int i = 0; i < md5result.Length; i++)
		{
			_builder.Append(md5result[i].ToString ("x2"));
		}
		return _builder.ToString();
    }
    
    private float GetVoiceLength(string rawName, int sampleRate)
	{
		string path = _folder + rawName;
		if (File.Exists(path))
		{
			FileInfo file = new FileInfo(path);
			return (float)file.Length / sampleRate / 2;
		}
		return 0;
	}
	
	private int CompressVoice(string rawName, int sampleRate)
	{
		string path = _folder + rawName;
		if (File.Exists(path))
		{
			try
			{
				const short MIN = 3276;//振幅小于0.1时认为是静音。  32767 * 0.1
				const int CUT = 2500;//删除开头和结尾。 2500/16000=0.156 秒
				
				FileStream file = File.OpenRead(path);
	            int length = (int)file.Length;
	            if (length % 2 != 0)//2 bytes = 1 sample
	            {
	            	file.Close();
	            	return sampleRate;
	            }
	            if (length % 4 != 0)//only proecess 2 bytes for each frame
	            {
	            	length = length - (length % 4);
	            }
	            byte[] bytes = new byte[length];
	            file.Read(bytes, 0, length);
	            file.Close();
	            int index = 0;
	            int firstScaleIndex = 0;
	            int lastScaleIndex = 0;
	            byte[] bytesNew = new byte[length / 2];
	            for (int i = 0; i < length; i += 4)
	            {
					//get average value
	            	short sample1 = (short)((bytes[i + 1] << 8) | (bytes[i]));
	            	short sample2 = (short)((bytes[i + 3] << 8) | (bytes[i + 2]));
	            	short sampleNew = (short)((sample1 + sample2) / 2.0f + 0.5f);
					
					//write value
	            	bytesNew[index++] = (byte)(sampleNew & 0xFF);
	            	bytesNew[index++] = (byte)((sampleNew >> 8) & 0xFF);
	            	
	            	//calculate cut range
	            	bool isSilence = sampleNew < MIN && sampleNew > -MIN;
	            	if (!isSilence)
	            	{
	            		if (firstScaleIndex == 0)
						{
							firstScaleIndex = index - 2;
						}
						lastScaleIndex = index;
	            	}
	            }
	            
	            //cut range
	            if (firstScaleIndex < CUT)
	            {
	            	firstScaleIndex = 0;
	            }
	            else
	            {
	            	firstScaleIndex -= CUT;
	            }
	            if (lastScaleIndex > index - CUT)
	            {
	            	lastScaleIndex = index;
	            }
	            else
	            {
	            	lastScaleIndex += CUT;
	            }
	            
	            //finish
	            file = File.Create(path);
	            file.Write(bytesNew, firstScaleIndex, lastScaleIndex - firstScaleIndex);
	            file.Close();
	            sampleRate = (int)(sampleRate / 2.0f + 0.5f);
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogWarning("compress failed: " + e);
			}
			return sampleRate;
		}
		return sampleRate;
	}
}

public class VoiceMessageRecorder
{
	public virtual string GetLastError(){return null;}
	public virtual int GetSampleRate(){return 0;}
	public virtual void Init(string folder){}
	public virtual void StartRecord(string name, string rawName){}
	public virtual void StopRecord(){}
	public virtual void UploadVoice(string name){}
	public virtual string GetLastUploadedVoiceUrl(){ return null; }
	public virtual void DownloadVoice(string url, string saveName){}
	public virtual void StartPlayback(string name){}
	public virtual void StopPlayback(){}
	public virtual int IsInited(){ return 0; }
	public virtual int IsPrepared(){ return 0; }
	public virtual int IsRecorded(){ return 0; }
	public virtual int IsUploaded(){ return 0; }
	public virtual int IsDownloaded(){ return 0; }
	public virtual int IsPlayFinished(){ return 0; }
}

public class VoiceMessageTranslator
{
	public virtual string GetLastError(){ return null; }
	public virtual void Init(string folder){}
	public virtual void Translate(string rawName, int sampleRate){}
	public virtual string GetResult(){ return null; }
	public virtual int IsInited(){ return 0; }
	public virtual int IsTranslated(){ return 0; }
}

public class VoiceMessageRecorderAndroid : VoiceMessageRecorder
{
	private AndroidJavaClass arcVoice;

	public override string GetLastError()
	{
        return arcVoice.CallStatic<string>("GetLastError");
	}
	
	public override int GetSampleRate()
	{
		return 16000;
	}

	public override void Init(string folder)
	{
        arcVoice = new AndroidJavaClass("Common");

        try
        {
            arcVoice.CallStatic("InitEx", "YOUR_APP_ID", "YOUR_APP_SECRET", "http://mcrm.yunva.com:8080/mcrm/sdk/define/base/url.json", SystemInfo.deviceUniqueIdentifier, folder);
        }
        catch (Exception)
        {
        }
	}

	public override void StartRecord(string name, string rawName)
	{
        arcVoice.CallStatic("StartRecord", name, rawName);
	}
	
	public override void StopRecord()
	{
        arcVoice.CallStatic("StopRecord");
	}
	
	public override void UploadVoice(string name)
	{
        arcVoice.CallStatic("UploadVoice", name);
	}
	
	public override string GetLastUploadedVoiceUrl()
	{
        return arcVoice.CallStatic<string>("GetLastUploadedVoiceUrl");
	}
	
	public override void DownloadVoice(string url, string saveName)
	{
        arcVoice.CallStatic("DownloadVoice", url, saveName);
	}
	
	public override void StartPlayback(string name)
	{
        arcVoice.CallStatic("StartPlayback", name);
	}
	
	public override void StopPlayback()
	{
        arcVoice.CallStatic("StopPlayback");
	}
	
	public override int IsInited()
	{
        return arcVoice.CallStatic<int>("IsInited");
	}
	
	public override int IsPrepared()
	{
        return arcVoice.CallStatic<int>("IsPrepared");
	}
	
	public override int IsRecorded()
	{
        return arcVoice.CallStatic<int>("IsRecorded");
	}
	
	public override int IsUploaded()
	{
        return arcVoice.CallStatic<int>("IsUploaded");
	}
	
	public override int IsDownloaded()
	{
        return arcVoice.CallStatic<int>("IsDownloaded");
	}
	
	public override int IsPlayFinished()
	{
        return arcVoice.CallStatic<int>("IsPlayFinished");
	}
}
