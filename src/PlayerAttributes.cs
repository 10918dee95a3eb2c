/*
 * Plain data for a player's initial movement speeds, turning and pass-ball speeds, and
 * per-animation attributes. The animation attributes sit in a dictionary of dictionaries keyed by
 * strings, which starts empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerAttributes
{

    #region 初始移速相关

    public IM.Number initWithOutRunSpeed;

    public IM.Number initWithRunSpeed;

    public IM.Number initWithOutRushSpeed;

    public IM.Number initWithRushSpeed;

    public IM.Number initDefenseSpeed;

    public IM.Number initBackToBackSpeed;

    #endregion

    #region 动作移速相关

    public IM.Number turningSpeed;

    public IM.Number speedPassBall;

    public Dictionary<string, Dictionary<string, PlayerAnimAttribute.AnimAttr>> animItemAttrs = new Dictionary<string, Dictionary<string, PlayerAnimAttribute.AnimAttr>>();

    #endregion
}
