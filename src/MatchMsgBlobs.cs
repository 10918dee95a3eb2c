using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The message bubbles of one side of the HUD: each match message said by a player of the side
/// shows its text for a while, the newest last.
/// </summary>
public class MatchMsgBlobs : MonoBehaviour
{
    private const float SHOW_TIME = 3f;
    private const float GAP = 60f;

    private class Blob
    {
        public GameObject go;
        public uint playerId;
        public float endTime;
    }

    public IMatchUI matchUI;
    private readonly List<Blob> m_blobs = new List<Blob>();

    public void AddNewBlob(MatchMsg msg, bool isHome)
    {
        Blob blob = new Blob();
        blob.go = matchUI.matchView.TryGetObject("Prefab/GUI/ButtonTalk3");
        ObjectPoolManager.ResetParent(blob.go.transform, transform, Vector3.zero, Vector3.one);
        blob.go.SetActive(true);
        blob.go.transform.FindChild("Label").GetComponent<UILabel>().text = msg.pop_text;
        blob.playerId = msg.playerId;
        blob.endTime = Time.time + SHOW_TIME;
        m_blobs.Add(blob);
        Reposition();
    }

    /// <summary>
    /// Takes away the bubble the player is saying now.
    /// </summary>
    public void RemoveCurrnetBlob(Player player)
    {
        Blob blob = m_blobs.FindLast(b => b.playerId == (uint)player.index);
        if (blob != null)
        {
            Remove(blob);
        }
    }

    void Update()
    {
        for (int i = m_blobs.Count - 1; i >= 0; --i)
        {
            if (Time.time >= m_blobs[i].endTime)
            {
                Remove(m_blobs[i]);
            }
        }
    }

    private void Remove(Blob blob)
    {
        m_blobs.Remove(blob);
        matchUI.matchView.ReleaseObject(blob.go, "Prefab/GUI/ButtonTalk3");
        Reposition();
    }

    private void Reposition()
    {
        for (int i = 0; i < m_blobs.Count; ++i)
        {
            m_blobs[i].go.transform.localPosition = new Vector3(0, -GAP * (m_blobs.Count - 1 - i), 0);
        }
    }
}
