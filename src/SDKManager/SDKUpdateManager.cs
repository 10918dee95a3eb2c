/*
 * Bridges the Msdk update flow to game code. Callers start a check or a download through
 * WGPlatform, and results come back as MsdkEvent events, which this singleton relays to its own
 * public delegates. Init must run before CheckUpdate or StartUpdate, or the Msdk replies reach no
 * handler here. Each relay checks its delegate for null, so a missing listener is skipped instead
 * of throwing.
 */
using Msdk;
using System;

namespace SDKManager
{
	public class SDKUpdateManager : Singleton<SDKUpdateManager>
	{
		public delegate void OnCheckUpdateDelegate(long newApkSize, string newFeature, long patchSize, int status, string updateDownloadUrl, int updateMethod);

		public SDKUpdateManager.OnCheckUpdateDelegate OnCheckUpdateEvent;

		public Action<long, long> OnDownloadAppProgressEvent;

		public Action<int, int, string> OnDownloadAppStateEvent;

		public Action<string, long, long> OnDownloadYYBProgressEvent;

		public Action<string, int, int, string> OnDownloadYYBStateEvent;

		public bool UseYYB
		{
			get;
			private set;
		}

		/// <summary>
		/// Each call subscribes again. Calling it twice adds every handler twice, and each event is
		/// then forwarded twice.
		/// </summary>
		public void Init()
		{
			MsdkEvent.Instance.CheckUpdateEvent += new CheckUpdateDelegate(this.CheckUpdateEvent);
			MsdkEvent.Instance.DownloadAppProgressEvent += new DownloadAppProgressDelegate(this.DownloadAppProgressEvent);
			MsdkEvent.Instance.DownloadAppStateEvent += new DownloadAppStateDelegate(this.DownloadAppStateEvent);
			MsdkEvent.Instance.DownloadYYBProgressEvent += new DownloadYYBProgressDelegate(this.DownloadYYBProgressEvent);
			MsdkEvent.Instance.DownloadYYBStateEvent += new DownloadYYBStateDelegate(this.DownloadYYBStateEvent);
		}

		public int CheckYYBInstalled()
		{
			return WGPlatform.Instance.WGCheckYYBInstalled();
		}

		public void CheckUpdate()
		{
			WGPlatform.Instance.WGCheckNeedUpdate();
		}

		/// <summary>
		/// Stores the flag in UseYYB before passing it to WGStartSaveUpdate, so UseYYB shows the
		/// last requested mode while the download runs.
		/// </summary>
		public void StartUpdate(bool isUseYYB)
		{
			this.UseYYB = isUseYYB;
			WGPlatform.Instance.WGStartSaveUpdate(isUseYYB);
		}

		/// <summary>
		/// Stops the wait indicator before forwarding, so it is cleared even when no
		/// OnCheckUpdateEvent listener is set.
		/// </summary>
		private void CheckUpdateEvent(long newApkSize, string newFeature, long patchSize, int status, string updateDownloadUrl, int updateMethod)
		{
			CommonFunction.StopWait();
			if (this.OnCheckUpdateEvent != null)
			{
				this.OnCheckUpdateEvent(newApkSize, newFeature, patchSize, status, updateDownloadUrl, updateMethod);
			}
		}

		private void DownloadAppProgressEvent(long receiveDataLen, long totalDataLen)
		{
			if (this.OnDownloadAppProgressEvent != null)
			{
				this.OnDownloadAppProgressEvent(receiveDataLen, totalDataLen);
			}
		}

		private void DownloadAppStateEvent(int state, int errorCode, string errorMsg)
		{
			if (this.OnDownloadAppStateEvent != null)
			{
				this.OnDownloadAppStateEvent(state, errorCode, errorMsg);
			}
		}

		private void DownloadYYBProgressEvent(string url, long receiveDataLen, long totalDataLen)
		{
			if (this.OnDownloadYYBProgressEvent != null)
			{
				this.OnDownloadYYBProgressEvent(url, receiveDataLen, totalDataLen);
			}
		}

		private void DownloadYYBStateEvent(string url, int state, int errorCode, string errorMsg)
		{
			if (this.OnDownloadYYBStateEvent != null)
			{
				this.OnDownloadYYBStateEvent(url, state, errorCode, errorMsg);
			}
		}
	}
}
