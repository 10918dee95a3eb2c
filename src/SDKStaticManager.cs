/*
 * Static facade for Lua callers, as its LuaFunction and LuaTable parameters show. It reads login
 * state from LoginManager and share templates from GameSystem's ShareConfig, then forwards
 * requests to ShareManager, SDKFriendsManager and the screenshot helpers. The share methods follow
 * one path: look up the ShareBase by id, pick a share platform from the login area or from the
 * caller, and fetch the ShareInfo for that id and platform. They then fill its format templates
 * with the player name, caller text, platform name and open id, and send through ShareManager. Lua
 * callbacks are wrapped in C# delegates that pass the result values back to Lua.
 */
using Msdk;
using SDKManager;
using System;
using System.Text;
using UnityEngine;

public class SDKStaticManager
{
	/// <summary>
	/// Returns the same value as GetOpenID.
	/// </summary>
	public static string UserOpenID()
	{
		return Singleton<LoginManager>.Instance.GetOpenId();
	}

	public static void OpenUrl(string url)
	{
		Singleton<SDKTools>.Instance.OpenUrl(url);
	}

	/// <summary>
	/// Encodes the UTF-8 bytes, not the UTF-16 characters: "hi" becomes the bytes 0x68 0x69 and
	/// then "aGk=". A null str throws inside Encoding.GetBytes.
	/// </summary>
	public static string GetStringToBase64(string str)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
	}

	/// <summary>
	/// Casts the LoginPlat area value to its underlying number so Lua can read it.
	/// </summary>
	public static uint GetAreaId()
	{
		return (uint)Singleton<LoginManager>.Instance.GetAreaId();
	}

	public static string GetOpenID()
	{
		return Singleton<LoginManager>.Instance.GetOpenId();
	}

	public static string GetAccesskey()
	{
		return Singleton<LoginManager>.Instance.GetAccessToken();
	}

	/// <summary>
	/// This constant zone is what TeamBindGroup sends, as the string "1".
	/// </summary>
	public static uint GetZoneId()
	{
		return 1u;
	}

	/// <summary>
	/// Wraps the Lua function so that ScreenShotUtil's completion hands it the saved path as its
	/// single argument.
	/// </summary>
	public static void Screenshot(LuaInterface.LuaFunction callback)
	{
		Debug.Log("SDKStaticManager.Screenshot");
		ScreenShotUtil.Screenshot(delegate(string path)
		{
			callback.Call(new object[]
			{
				path
			});
		});
	}

	/// <summary>
	/// Treats x and y as offsets of the capture rectangle from the centre of the UI root's view,
	/// and converts them to left and top distances from the view's edges. Example: a 1280x720 view
	/// with w=400, h=300, x=20 and y=-10 gives left = (1280-400)/2+20 = 460 and top =
	/// (720-300)/2-10 = 200.
	/// </summary>
	public static string ScreenShotArea(Camera camera, float x, float y, float w, float h)
	{
		Vector2 viewSize = UIManager.Instance.m_uiRoot.GetComponent<UIPanel>().GetViewSize();
		float viewWidth = viewSize.x;
		float viewHeight = viewSize.y;
		float left = (viewWidth - w) / 2f + x;
		float top = 0f;
		top = (viewHeight - h) / 2f + y;
		Debug.LogFormat("SDKStaticManager.ScreenShotArea : ratio > {0}, w > {1}, h > {2}", new object[]
		{
			1,
			w,
			h
		});
		// The view size is truncated to whole numbers before it is passed as the reference size.
		return ScreenShotUtil.ScreenshotAndSave(camera, left, top, w, h, (int)viewWidth, (int)viewHeight);
	}

	public static ShareRes GetShareResRandom(uint shareid)
	{
		return GameSystem.Instance.ShareConfig.GetShareResRandom(shareid);
	}

	/// <summary>
	/// Dispatches on the ShareBase type. A type other than ShareToFriend or StructedShare matches
	/// no case, so nothing is sent and the callback is not called.
	/// </summary>
	public static void Share(uint id, string info, LuaInterface.LuaFunction callback)
	{
		ShareBase shareBase = GameSystem.Instance.ShareConfig.GetShareBase(id);
		if (shareBase == null)
		{
			Debug.LogErrorFormat("sharebase for id {0} does not exist!", new object[]
			{
				id
			});
		}
		else
		{
			SDKManager.eShareType shareType = (SDKManager.eShareType)shareBase.type;
			Debug.LogFormat("ShareWithUrl {0},{1},{2}", new object[]
			{
				shareBase.ToString(),
				info,
				shareType
			});
			switch (shareType)
			{
			case SDKManager.eShareType.ShareToFriend:
			{
				// Starts from QQScene_Session. Only a PlatWX login switches to
				// WechatScene_Session, so guests and every other area take the QQ scene here.
				SDKManager.eSharePlat sharePlat = SDKManager.eSharePlat.QQScene_Session;
				if (Singleton<LoginManager>.Instance.GetAreaId() == LoginPlat.PlatWX)
				{
					sharePlat = SDKManager.eSharePlat.WechatScene_Session;
				}
				ShareInfo shareInfo = GameSystem.Instance.ShareConfig.GetShareInfo(id, sharePlat);
				if (shareInfo == null)
				{
					Debug.LogErrorFormat("ShareInfo for id {0} does not exist!", new object[]
					{
						id
					});
				}
				else
				{
					Debug.LogFormat("ShareToFriend:{0},{1}", new object[]
					{
						sharePlat,
						shareInfo.ToString()
					});
					ShareToFriendData shareToFriendData = default(ShareToFriendData);
					// Reads info as "openid|extra". For example, "A1|5" targets A1 and fills {0}
					// of desc with "5". Without a '|', extra is empty, and any piece after the
					// second is ignored.
					string[] parts = info.Split(new char[]
					{
						'|'
					});
					if (parts == null || parts.Length < 1)
					{
						Debug.LogErrorFormat("Error format for shareToFriend of info {0} at share id :{1}", new object[]
						{
							info,
							id
						});
					}
					else
					{
						shareToFriendData.act = shareInfo.action;
						shareToFriendData.ext = shareInfo.ext;
						shareToFriendData.openid = parts[0];
						shareToFriendData.imageUrl = shareInfo.icon;
						shareToFriendData.plat = sharePlat;
						shareToFriendData.preview = shareInfo.preview;
						string extraInfo = (parts.Length <= 1) ? string.Empty : parts[1];
						shareToFriendData.summary = string.Format(shareInfo.desc, new object[]
						{
							extraInfo
						});
						// mediaId takes the same icon value as imageUrl.
						shareToFriendData.mediaId = shareInfo.icon;
						shareToFriendData.tag = (SDKManager.ShareTag)shareInfo.tag;
						// {0} of the title template receives the current player's name.
						shareToFriendData.title = string.Format(shareInfo.title, new object[]
						{
							Singleton<MainPlayer>.Instance.Name
						});
						// Any runtime other than IPhonePlayer, the editor included, reports
						// "android".
						string platformName = "android";
						if (Application.platform == RuntimePlatform.IPhonePlayer)
						{
							platformName = "iphone";
						}
						// In the url template, {0} gets "android" or "iphone" and {1} gets the
						// logged-in user's own open id, not the target open id taken from info.
						string shareUrl = string.Format(shareInfo.url, new object[]
						{
							platformName,
							Singleton<LoginManager>.Instance.GetOpenId()
						});
						Debug.LogFormat("Share to friend url:{0}", new object[]
						{
							shareUrl
						});
						shareToFriendData.url = shareUrl;
						Debug.LogFormat("Share Desc:{0}", new object[]
						{
							shareToFriendData.summary
						});
						Debug.LogFormat("Share Title:{0}", new object[]
						{
							shareToFriendData.title
						});
						// Passes the success flag and the extension string back to Lua, and skips
						// the call when no Lua callback was given.
						ShareManager.ShareCallBack shareCallBack = delegate(bool suc, string ext)
						{
							Debug.LogFormat("shareCallBack {0},{1}", new object[]
							{
								suc,
								ext
							});
							if (callback != null)
							{
								callback.Call(new object[]
								{
									suc,
									ext
								});
							}
						};
						Debug.LogFormat("share befor", new object[0]);
						ShareManager.SendToFriendWithUrl(shareToFriendData, shareCallBack);
					}
				}
				break;
			}
			case SDKManager.eShareType.StructedShare:
			{
				// A guest login returns before any lookup, so nothing is sent and the callback is
				// not called.
				LoginPlat areaId = Singleton<LoginManager>.Instance.GetAreaId();
				if (areaId == LoginPlat.PlatGuest)
				{
					return;
				}
				SDKManager.eSharePlat sharePlat = SDKManager.eSharePlat.QQScene_Session;
				if (areaId == LoginPlat.PlatWX)
				{
					sharePlat = SDKManager.eSharePlat.WechatScene_Session;
				}
				ShareInfo shareInfo = GameSystem.Instance.ShareConfig.GetShareInfo(id, sharePlat);
				// Here the whole info string fills {0} of desc, with no '|' splitting.
				string mmsg = string.Format(shareInfo.desc, new object[]
				{
					info
				});
				shareInfo.title = string.Format(shareInfo.title, new object[]
				{
					Singleton<MainPlayer>.Instance.Name
				});
				Debug.LogFormat("Share Desc:{0}", new object[]
				{
					mmsg
				});
				Debug.LogFormat("Share Title:{0}", new object[]
				{
					shareInfo.title
				});
				ShareManager.ShareCallBack shareCallBack = delegate(bool suc, string ext)
				{
					if (callback != null)
					{
						callback.Call(new object[]
						{
							suc,
							ext
						});
					}
				};
				// A platform value of 0 goes to the QQ URL share; any other value goes to
				// SendToWeiXin, which takes the tag and ext fields instead of a URL.
				if ((int)sharePlat == 0)
				{
					string platformName = "android";
					if (Application.platform == RuntimePlatform.IPhonePlayer)
					{
						platformName = "iphone";
					}
					string shareUrl = string.Format(shareInfo.url, new object[]
					{
						platformName,
						Singleton<LoginManager>.Instance.GetOpenId()
					});
					Debug.LogFormat("Share url:{0}", new object[]
					{
						shareUrl
					});
					ShareManager.SendToQQWithUrl(Msdk.eQQScene.QQScene_Session, shareUrl, shareInfo.title, mmsg, shareInfo.icon, shareCallBack);
				}
				else
				{
					ShareManager.SendToWeiXin((SDKManager.ShareTag)shareInfo.tag, shareInfo.icon, shareInfo.title, mmsg, shareInfo.ext, shareCallBack);
				}
				break;
			}
			}
		}
	}

	/// <summary>
	/// Unlike Share, this lets the caller choose the platform as an integer cast to eSharePlat, and
	/// it accepts only StructedShare ids. Other types, and guest logins, return without calling
	/// back.
	/// </summary>
	public static void ShareURL(uint id, int sharePlat, string titleinfo, string descinfo, LuaInterface.LuaFunction callback)
	{
		ShareBase shareBase = GameSystem.Instance.ShareConfig.GetShareBase(id);
		if (shareBase == null)
		{
			Debug.LogErrorFormat("sharebase for id {0} does not exist!", new object[]
			{
				id
			});
		}
		else
		{
			SDKManager.eShareType shareType = (SDKManager.eShareType)shareBase.type;
			if (shareType != SDKManager.eShareType.StructedShare)
			{
				Debug.LogErrorFormat("error eShareType : {0}", new object[]
				{
					shareType
				});
			}
			else
			{
				LoginPlat areaId = Singleton<LoginManager>.Instance.GetAreaId();
				if (areaId == LoginPlat.PlatGuest)
				{
					return;
				}
				SDKManager.eSharePlat eSharePlat = (SDKManager.eSharePlat)sharePlat;
				ShareInfo shareInfo = GameSystem.Instance.ShareConfig.GetShareInfo(id, eSharePlat);
				if (shareInfo == null)
				{
					Debug.LogErrorFormat("error ShareInfo : {0} = > {1}", new object[]
					{
						id,
						eSharePlat
					});
				}
				else
				{
					ShareManager.ShareCallBack shareCallBack = delegate(bool suc, string ext)
					{
						if (callback != null)
						{
							callback.Call(new object[]
							{
								suc,
								ext
							});
						}
					};
					string platformName = "android";
					if (Application.platform == RuntimePlatform.IPhonePlayer)
					{
						platformName = "iphone";
					}
					string shareUrl = string.Format(shareInfo.url, new object[]
					{
						platformName,
						Singleton<LoginManager>.Instance.GetOpenId()
					});
					Debug.LogFormat("Share url:{0}", new object[]
					{
						shareUrl
					});
					string title = shareInfo.title;
					string desc = shareInfo.desc;
					// A template is formatted only when the caller supplies text. With empty text,
					// the raw template, placeholders and all, is sent as it is.
					if (!string.IsNullOrEmpty(titleinfo))
					{
						title = string.Format(shareInfo.title, new object[]
						{
							titleinfo
						});
					}
					if (!string.IsNullOrEmpty(descinfo))
					{
						desc = string.Format(shareInfo.desc, new object[]
						{
							descinfo
						});
					}
					// Value 0 and QQScene_QZone go to QQ: QZone stays QZone and everything else in
					// this branch maps to the session scene. Every other value goes to
					// SendToWXWithUrl, where only WechatScene_Timeline maps to the timeline and
					// the rest to the session.
					if ((int)eSharePlat == 0 || eSharePlat == SDKManager.eSharePlat.QQScene_QZone)
					{
						Msdk.eQQScene qqScene = (eSharePlat != SDKManager.eSharePlat.QQScene_QZone) ? Msdk.eQQScene.QQScene_Session : Msdk.eQQScene.QQScene_QZone;
						ShareManager.SendToQQWithUrl(qqScene, shareUrl, title, desc, shareInfo.icon, shareCallBack);
					}
					else
					{
						Msdk.eWechatScene wechatScene = (eSharePlat != SDKManager.eSharePlat.WechatScene_Timeline) ? Msdk.eWechatScene.WechatScene_Session : Msdk.eWechatScene.WechatScene_Timeline;
						ShareManager.SendToWXWithUrl(wechatScene, shareUrl, (SDKManager.ShareTag)shareInfo.tag, shareInfo.icon, title, desc, shareInfo.ext, shareCallBack);
					}
				}
			}
		}
	}

	/// <summary>
	/// An unknown id logs an error and yields 0.
	/// </summary>
	public static uint GetShareType(uint id)
	{
		ShareBase shareBase = GameSystem.Instance.ShareConfig.GetShareBase(id);
		if (shareBase == null)
		{
			Debug.LogErrorFormat("sharebase for id {0} does not exist!", new object[]
			{
				id
			});
			return 0u;
		}
		return shareBase.type;
	}

	/// <summary>
	/// Checks the id and the path first. The only platform handled is plat 5, and for it the code
	/// logs a message when the US login type is not FACEBOOK.
	/// </summary>
	public static void SharePhoto(uint shareid, int plat, string path, LuaInterface.LuaFunction callback)
	{
		ShareBase shareBase = GameSystem.Instance.ShareConfig.GetShareBase(shareid);
		if (shareBase == null)
		{
			Debug.LogErrorFormat("SharePhoto for ShareBase {0} does not exist!", new object[]
			{
				shareid
			});
		}
		else if (string.IsNullOrEmpty(path))
		{
			Debug.LogErrorFormat("SharePhoto for path is invalid : {0}", new object[]
			{
				path
			});
		}
		else
		{
			switch (plat)
			{
			case 5:
				if (MonoSingleton<USSDKManager>.Instance.loginTypeUs != LOGIN_TYPE_US.FACEBOOK)
				{
					Debug.Log("不是fb登录");
				}
				break;
			}
		}
	}

	/// <summary>
	/// Only PlatWX and PlatQQ logins go on; any other area returns without calling back. In both
	/// branches the announcement fills {0} of desc and the player name fills {0} of title.
	/// </summary>
	public static void ShareAnnounceToGroup(string announce, uint unionId, uint id, LuaInterface.LuaFunction callback)
	{
		ShareBase shareBase = GameSystem.Instance.ShareConfig.GetShareBase(id);
		if (shareBase == null)
		{
			Debug.LogErrorFormat("ShareAnnounceToGroup for ShareBase {0} does not exist!", new object[]
			{
				id
			});
		}
		else
		{
			SDKManager.eSharePlat sharePlat = SDKManager.eSharePlat.QQScene_Session;
			if (Singleton<LoginManager>.Instance.GetAreaId() == LoginPlat.PlatWX)
			{
				sharePlat = SDKManager.eSharePlat.WechatScene_Session;
			}
			else if (Singleton<LoginManager>.Instance.GetAreaId() == LoginPlat.PlatQQ)
			{
				sharePlat = SDKManager.eSharePlat.QQScene_Session;
			}
			else
			{
				return;
			}
			ShareInfo shareInfo = GameSystem.Instance.ShareConfig.GetShareInfo(id, sharePlat);
			if (sharePlat != SDKManager.eSharePlat.QQScene_Session)
			{
				if (sharePlat == SDKManager.eSharePlat.WechatScene_Session)
				{
					string mmsg = string.Format(shareInfo.desc, new object[]
					{
						announce
					});
					shareInfo.title = string.Format(shareInfo.title, new object[]
					{
						Singleton<MainPlayer>.Instance.Name
					});
					Debug.LogFormat("Share Desc:{0}", new object[]
					{
						mmsg
					});
					Debug.LogFormat("Share Title:{0}", new object[]
					{
						shareInfo.title
					});
					ShareManager.ShareCallBack shareCallBack = delegate(bool suc, string ext)
					{
						if (callback != null)
						{
							callback.Call(new object[]
							{
								suc,
								ext
							});
						}
					};
					string platformName = "android";
					if (Application.platform == RuntimePlatform.IPhonePlayer)
					{
						platformName = "iphone";
					}
					string shareUrl = string.Format(shareInfo.url, new object[]
					{
						platformName,
						Singleton<LoginManager>.Instance.GetOpenId()
					});
					Debug.LogFormat("Share url:{0}", new object[]
					{
						shareUrl
					});
					// unionId is sent as its decimal string. The two leading 1 arguments and the
					// empty final string go to SendToWXGroup as they stand.
					ShareManager.SendToWXGroup(1, 1, unionId + string.Empty, shareInfo.title, mmsg, (SDKManager.ShareTag)shareInfo.tag, shareUrl, shareInfo.ext, string.Empty, shareCallBack);
				}
			}
			else
			{
				string mmsg = string.Format(shareInfo.desc, new object[]
				{
					announce
				});
				shareInfo.title = string.Format(shareInfo.title, new object[]
				{
					Singleton<MainPlayer>.Instance.Name
				});
				Debug.LogFormat("Share Desc:{0}", new object[]
				{
					mmsg
				});
				Debug.LogFormat("Share Title:{0}", new object[]
				{
					shareInfo.title
				});
				ShareManager.ShareCallBack shareCallBack = delegate(bool suc, string ext)
				{
					if (callback != null)
					{
						callback.Call(new object[]
						{
							suc,
							ext
						});
					}
				};
				string platformName = "android";
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{
					platformName = "iphone";
				}
				string shareUrl = string.Format(shareInfo.url, new object[]
				{
					platformName,
					Singleton<LoginManager>.Instance.GetOpenId()
				});
				Debug.LogFormat("Share url:{0}", new object[]
				{
					shareUrl
				});
				// The QQ branch makes a plain session URL share through SendToQQWithUrl instead of
				// a group call.
				ShareManager.SendToQQWithUrl(Msdk.eQQScene.QQScene_Session, shareUrl, shareInfo.title, mmsg, shareInfo.icon, shareCallBack);
			}
		}
	}

	public static bool Pay(uint payid, PaymentManager.PayCallBack call)
	{
		return false;
	}

	/// <summary>
	/// Order matters here. The code first clears the SDK login, then asks the network layer to
	/// return to login. Only when the current scene is Startup does it destroy any UILoading object
	/// and show UILogin directly. UmengManager's account recording ends last in every case.
	/// </summary>
	public static void LoginOut()
	{
		Singleton<LoginManager>.Instance.Logout();
		GameSystem.Instance.mNetworkManager.ReturnToLogin(null);
		if (MonoSingleton<SceneManager>.Instance._NowSceneName == "Startup")
		{
			UILoading uILoading = UnityEngine.Object.FindObjectOfType<UILoading>();
			if (uILoading != null)
			{
				UnityEngine.Object.Destroy(uILoading.gameObject);
			}
			UIManager.Instance.ShowUI("UILogin", 0u, null);
		}
		MonoSingleton<UmengManager>.Instance.EndRecordAccount();
	}

	/// <summary>
	/// The Lua callback is wrapped only when it is given; otherwise SDKFriendsManager receives
	/// null. Areas other than PlatQQ and PlatWX answer at once with (-1, 0). A QQ bind passes the
	/// zone id and a WX bind passes the player name, with the team id sent as its decimal string.
	/// </summary>
	public static void TeamBindGroup(int teamId, string team_name, LuaInterface.LuaFunction callBack)
	{
		SDKFriendsManager.GroupCallBack callback = null;
		if (callBack != null)
		{
			callback = delegate(int ret, int error)
			{
				callBack.Call(new object[]
				{
					ret,
					error
				});
			};
		}
		if (Singleton<LoginManager>.Instance.GetAreaId() == LoginPlat.PlatQQ)
		{
			string zoneid = string.Empty + GetZoneId();
			Singleton<SDKFriendsManager>.Instance.BindQQGroup(teamId + string.Empty, team_name, zoneid, callback);
		}
		else if (Singleton<LoginManager>.Instance.GetAreaId() == LoginPlat.PlatWX)
		{
			Singleton<SDKFriendsManager>.Instance.BindWxGroup(teamId + string.Empty, team_name, Singleton<MainPlayer>.Instance.Name, callback);
		}
		else if (callBack != null)
		{
			callBack.Call(new object[]
			{
				-1,
				0
			});
		}
	}

	public static void TeamJoinGroup(int teamid, string openid, LuaInterface.LuaFunction callBack)
	{
		SDKFriendsManager.GroupCallBack callback = null;
		if (callBack != null)
		{
			callback = delegate(int ret, int err)
			{
				callBack.Call(new object[]
				{
					ret,
					err
				});
			};
		}
		openid = Singleton<LoginManager>.Instance.GetOpenId();
		// Every area other than PlatQQ, guests included, takes the JoinWxGroup path.
		bool isQQ = Singleton<LoginManager>.Instance.GetAreaId() == LoginPlat.PlatQQ;
		if (isQQ)
		{
			Singleton<SDKFriendsManager>.Instance.JoinQQGroup(string.Empty + teamid, callback);
		}
		else
		{
			Singleton<SDKFriendsManager>.Instance.JoinWxGroup(string.Empty + teamid, Singleton<MainPlayer>.Instance.Name, callback);
		}
	}

	public static void TeamUnbindGroup(int teamId, string openId, LuaInterface.LuaFunction callBack)
	{
		SDKFriendsManager.GroupCallBack callback = null;
		if (callBack != null)
		{
			callback = delegate(int ret, int err)
			{
				callBack.Call(new object[]
				{
					ret,
					err
				});
			};
		}
		// The open id comes first here, followed by the team id as a decimal string.
		Singleton<SDKFriendsManager>.Instance.UnBindGroup(openId, teamId + string.Empty, callback);
	}

	public static void TeamQueryGroup(int teamId, LuaInterface.LuaFunction callBack)
	{
		SDKFriendsManager.GroupCallBack callback = null;
		if (callBack != null)
		{
			callback = delegate(int ret, int err)
			{
				callBack.Call(new object[]
				{
					ret,
					err
				});
			};
		}
		Singleton<SDKFriendsManager>.Instance.QueryGroupInfo(teamId + string.Empty, callback);
	}

	/// <summary>
	/// PlatQQ, and any area that is not PlatWX, get the QQ app id.
	/// </summary>
	public static string GetAppId()
	{
		if (Singleton<LoginManager>.Instance.GetAreaId() == LoginPlat.PlatQQ)
		{
			return "YOUR_QQ_APP_ID";
		}
		if (Singleton<LoginManager>.Instance.GetAreaId() == LoginPlat.PlatWX)
		{
			return "YOUR_WECHAT_APP_ID";
		}
		return "YOUR_QQ_APP_ID";
	}

	/// <summary>
	/// Turns the availability check into 1 or 0 for Lua.
	/// </summary>
	public static int CanShare(string openId)
	{
		return (!Singleton<SDKFriendsManager>.Instance.ShareToFriendAvalible(openId)) ? 0 : 1;
	}

	public static string GetPfKey()
	{
		return string.Empty;
	}

	/// <summary>
	/// Walks the Lua table by 1-based index up to Count, converts each entry with ToString, and
	/// registers it with SDKFriendsManager. When an entry fails, such as a null value whose
	/// ToString throws, the error is logged and the loop moves on to the next index.
	/// </summary>
	public static void UpdateFriendsShareState(LuaInterface.LuaTable table)
	{
		if (table == null)
		{
			return;
		}
		for (int i = 1; i <= table.Count; i++)
		{
			try
			{
				string openId = table[i].ToString();
				Debug.LogWarningFormat("openid at {0} is {1} ,{2}", new object[]
				{
					i,
					table[i],
					openId
				});
				if (!string.IsNullOrEmpty(openId))
				{
					Singleton<SDKFriendsManager>.Instance.InitFriendShareState(openId);
				}
				else
				{
					Debug.LogWarning("Friends info error at " + i);
				}
			}
			catch (Exception ex)
			{
				Debug.LogWarningFormat("Friends Error at{0},{1}:", new object[]
				{
					i,
					ex.ToString()
				});
			}
		}
	}

	public static void FB_Friend_Invitation(uint shareid, string title, string msg, string fbId, LuaInterface.LuaFunction callback)
	{
		ShareBase shareBase = GameSystem.Instance.ShareConfig.GetShareBase(shareid);
		if (shareBase == null)
		{
			return;
		}
	}
}
