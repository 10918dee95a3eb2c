/*
 * Group requests go through Ask, which adds OnGroup to MsdkEvent.GroupEvent the first time and
 * stores the caller's callback as the one pending answer. The matching WGPlatform call is then
 * made. OnGroup logs the answer, takes the pending callback and clears it, then hands it the
 * answer's flag and errorCode. A second request made before the first is answered replaces the
 * pending callback, so the earlier caller gets nothing. Shareable friends are a set of openIds
 * that only grows: InitFriendShareState adds to it and ShareToFriendAvalible checks it.
 */
using System.Collections.Generic;
using Msdk;
using UnityEngine;

namespace SDKManager
{
    /// <summary>
    /// The team's QQ or WeChat chat group (bind, join, unbind, query through MSDK, one request answered at a time) and
    /// which game friends can be shared to.
    /// </summary>
    public class SDKFriendsManager : Singleton<SDKFriendsManager>
    {
        /// <summary>
        /// ret receives the answer's flag and error its errorCode, in that order, as OnGroup passes
        /// them.
        /// </summary>
        public delegate void GroupCallBack(int ret, int error);

        /// <summary>
        /// Holds only the latest request's callback; each Ask overwrites it and each answer clears
        /// it.
        /// </summary>
        GroupCallBack pending;
        /// <summary>
        /// Set once OnGroup is subscribed, so repeated requests add the handler to GroupEvent only
        /// once and each answer is handled once.
        /// </summary>
        bool listening;
        readonly HashSet<string> shareableFriends = new HashSet<string>();

        void Ask(GroupCallBack cb)
        {
            if (!listening)
            {
                MsdkEvent.Instance.GroupEvent += OnGroup;
                listening = true;
            }
            pending = cb;
        }

        void OnGroup(GroupRet ret)
        {
            Debug.LogFormat("Group request answered: {0} {1}", ret.flag, ret.desc);
            // The callback is taken and cleared before it is called, so a callback that starts a
            // new request keeps its new pending callback.
            GroupCallBack cb = pending;
            pending = null;
            if (cb != null)
            {
                cb(ret.flag, ret.errorCode);
            }
        }

        public void BindQQGroup(string unionid, string unionName, string zoneid, GroupCallBack cb)
        {
            // Ask comes before the MSDK call in every request, so the callback is already in place
            // if the answer is raised during that call.
            Ask(cb);
            WGPlatform.Instance.WGBindQQGroup(unionid, unionName, zoneid, string.Empty);
        }

        public void BindWxGroup(string unionid, string chatRoomName, string nickName, GroupCallBack cb)
        {
            Ask(cb);
            WGPlatform.Instance.WGCreateWXGroup(unionid, chatRoomName, nickName);
        }

        public void JoinQQGroup(string unionid, GroupCallBack cb)
        {
            Ask(cb);
            WGPlatform.Instance.WGJoinQQGroup(unionid);
        }

        public void JoinWxGroup(string unionid, string nickName, GroupCallBack cb)
        {
            Ask(cb);
            WGPlatform.Instance.WGJoinWXGroup(unionid, nickName);
        }

        public void UnBindGroup(string groupOpenid, string unionid, GroupCallBack cb)
        {
            Ask(cb);
            WGPlatform.Instance.WGUnbindQQGroup(groupOpenid, unionid);
        }

        public void QueryGroupInfo(string unionid, GroupCallBack cb)
        {
            Ask(cb);
            WGPlatform.Instance.WGQueryQQGroupInfo(unionid);
        }

        /// <summary>
        /// A friend can be shared to once the friend list told so.
        /// </summary>
        public void InitFriendShareState(string openId)
        {
            // A HashSet ignores a repeated openId, and nothing here removes one, so a friend stays
            // shareable for the life of the singleton.
            shareableFriends.Add(openId);
        }

        public bool ShareToFriendAvalible(string openId)
        {
            return shareableFriends.Contains(openId);
        }
    }
}
