using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Applies a turn's input to the player under input control: the direction moves him, the command
/// becomes his pending skill (or a screen touch, the end of the rules screen, a switch of player).
/// A turn's direction is 0 for none, otherwise 1 plus the angle in degrees, 0 pointing at the basket
/// and 90 to the right of the screen.
/// </summary>
public class InputDispatcher
{
    public uint dir;
    public uint cmd;
    public bool m_enable = true;
    public Action onScreenTouched;
    public Action onEndShowRule;
    GameMatch m_match;
    Player m_player;

    public InputDispatcher(GameMatch match, Player player)
    {
        m_match = match;
        m_player = player;
    }

    public static IM.Vector3 GetMoveDirection(int degrees)
    {
        return IM.Quaternion.AngleAxis(degrees, IM.Vector3.up) * IM.Vector3.forward;
    }

    // Where 'dir' points as seen by a player facing 'forward': ahead, behind, left or right.
    public static EDirection GetMoveDirection(IM.Vector3 forward, IM.Vector3 dir)
    {
        if (dir == IM.Vector3.zero)
        {
            return EDirection.eNone;
        }
        IM.Number angle = IM.Vector3.Angle(forward, dir);
        if (angle <= 45)
        {
            return EDirection.eForward;
        }
        if (angle >= 135)
        {
            return EDirection.eBack;
        }
        return IM.Vector3.Cross(forward, dir).y < IM.Number.zero ? EDirection.eLeft : EDirection.eRight;
    }

    public void Update(IM.Number deltaTime)
    {
        Command command = (Command)cmd;
        // A command acts once; the direction holds until the next turn changes it.
        cmd = 0;
        if (command == Command.TouchScreen)
        {
            if (onScreenTouched != null)
            {
                onScreenTouched();
            }
            return;
        }
        if (command == Command.EndShowRule)
        {
            if (onEndShowRule != null)
            {
                onEndShowRule();
            }
            return;
        }
        if (!m_enable)
        {
            m_player.m_dir = -1;
            return;
        }
        m_player.m_dir = dir == 0 ? -1 : (int)dir - 1;
        if (command == Command.None)
        {
            return;
        }
        if (command == Command.Switch)
        {
            GameMatch_Normal normal = m_match as GameMatch_Normal;
            if (normal != null)
            {
                normal.OnSwitch(m_player);
            }
            return;
        }
        if (!m_player.m_enableAction || !m_match.IsCommandValid(command))
        {
            m_match.NotifyOnSkillFailed(m_player, command, SkillFailReason.InvalidState);
            return;
        }
        // The defense button turns the stance off again.
        if (command == Command.Defense && m_player.m_moveType == telnorix.proto.msg.MoveType.eMT_Defense)
        {
            m_player.m_moveType = telnorix.proto.msg.MoveType.eMT_Stand;
            return;
        }
        SkillInstance skill = m_player.m_skillSystem.GetValidSkillInMatch(command, EDirection.eNone, null);
        if (skill == null)
        {
            m_match.NotifyOnSkillFailed(m_player, command, SkillFailReason.NoSkill);
            return;
        }
        m_player.m_toSkillInstance = skill;
    }

    // A new main role keeps moving the way the old one was told to.
    public void TransmitUncontrolInfo(InputDispatcher from)
    {
        dir = from.dir;
        cmd = 0;
        from.cmd = 0;
    }
}

/// <summary>
/// Reads the player's devices each frame: W A S D give a direction that holds, X stops; J K L U I are
/// the action buttons; Space is a touch of the screen, Tab switches the controlled player.
/// </summary>
public class InputManager
{
    public interface IListener
    {
        void OnPress(int nTouchID, Vector2 vScreenPt, bool bDown, out bool bPassThrough);
        void OnClick(int nTouchID, Vector2 vScreenPt, out bool bPassThrough);
        void OnDrag(int nTouchID, Vector2 vScreenPtCur, Vector2 vScreenPtDelta, out bool bPassThrough);
        void OnDragEnd(int nTouchID);
    }

    static readonly KeyCode[] BUTTONS = { KeyCode.J, KeyCode.K, KeyCode.L, KeyCode.U, KeyCode.I };

    // The on-screen joystick of the match's controls.
    public UIJoystick UiJoystick;

    // 0 for none, otherwise 1 plus the angle (see InputDispatcher).
    public uint direction { get; private set; }
    // The action button pressed this frame, -1 for none.
    public int buttonDown { get; private set; }
    public bool switchDown { get; private set; }
    List<IListener> m_listeners = new List<IListener>();

    public void AddListener(IListener listener)
    {
        if (!m_listeners.Contains(listener))
        {
            m_listeners.Add(listener);
        }
    }

    public void RemoveListener(IListener listener)
    {
        m_listeners.Remove(listener);
    }

    public void SetGamepadShake()
    {
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            direction = 1;
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            direction = 91;
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            direction = 181;
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            direction = 271;
        }
        if (Input.GetKeyDown(KeyCode.X))
        {
            direction = 0;
        }
        buttonDown = -1;
        for (int i = 0; i < BUTTONS.Length; ++i)
        {
            if (Input.GetKeyDown(BUTTONS[i]))
            {
                buttonDown = i;
            }
        }
        switchDown = Input.GetKeyDown(KeyCode.Tab);
        if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
        {
            Singleton<InputReader>.Instance.screenTouched = true;
            for (int i = 0; i < m_listeners.Count; ++i)
            {
                bool pass;
                m_listeners[i].OnClick(0, Vector2.zero, out pass);
            }
        }
    }
}

/// <summary>
/// Turns the devices into the input sent for the next turn: the held direction and one command. A
/// button gives the first command of its KeySetting row that the controlled player can do now.
/// </summary>
public class InputReader
{
    public bool enabled = true;
    // The controlled player, as the match view last set him.
    public Player player;
    public bool screenTouched;
    public bool endShowRule;
    public uint dir { get; private set; }
    public uint cmd { get; private set; }

    public void Update(InputManager input, Player mainRole)
    {
        if (!enabled || input == null)
        {
            return;
        }
        dir = input.direction;
        // One command a frame: a touch and the rules' OK in the same frame go up one after the other.
        if (screenTouched)
        {
            cmd = (uint)Command.TouchScreen;
            screenTouched = false;
        }
        else if (endShowRule)
        {
            cmd = (uint)Command.EndShowRule;
            endShowRule = false;
        }
        else if (input.switchDown)
        {
            cmd = (uint)Command.Switch;
        }
        else if (input.buttonDown >= 0 && mainRole != null)
        {
            cmd = (uint)_Resolve(input.buttonDown, mainRole);
        }
    }

    // Hands over the command (once) and the direction for a turn.
    public void Take(out uint turnDir, out uint turnCmd)
    {
        turnDir = dir;
        turnCmd = cmd;
        cmd = 0;
    }

    public void Reset()
    {
        dir = 0;
        cmd = 0;
        screenTouched = false;
        endShowRule = false;
    }

    Command _Resolve(int button, Player player)
    {
        List<KeySetting> settings = MonoSingleton<ConfigManager>.Instance.GetConfig<KeySettingConfig>().KeySettings;
        if (settings == null || button >= settings.Count)
        {
            return Command.None;
        }
        KeySetting setting = settings[button];
        foreach (Command c in setting.cmds)
        {
            if (setting.filters.Contains(c))
            {
                continue;
            }
            if (player.m_skillSystem.GetValidSkillInMatch(c) != null)
            {
                return c;
            }
        }
        return setting.cmds.Count > 0 ? setting.cmds[0] : Command.None;
    }
}
