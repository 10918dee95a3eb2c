/*
 * Runs a match's game clock and a per-attack countdown, both driven by UpdateTime with a
 * caller-supplied delta in seconds. Changes are reported through the OnGameTimeUp and
 * OnCount24TimeUp actions and through IListener objects that are held weakly and sorted by
 * priority. When the game clock reaches zero, a one-shot timer delays DoGameTimeUp. The overtime
 * and offline timers both end the match through GameOver.
 */
using System;
using System.Collections.Generic;
using IM;
using UnityEngine;

public class GameTime
{
	[NoToLua]
	public interface IListener
	{
		void OnToggleMatchTimeEnable(bool enable);

		void OnToggleAttackTimeEnable(bool enable);

		void OnSetAttackTime(Number attackTime);

		void OnMatchTimeUp();

		void OnAttackTimeUp();
	}

	/// <summary>
	/// Comparer sorts by ascending priority, so lower priorities are notified first; List.Sort is
	/// unstable, so equal priorities have no fixed order.
	/// </summary>
	private struct ListenerInfo
	{
		public int priority;

		/// <summary>
		/// Held weakly so registering does not keep the listener alive.
		/// </summary>
		public WeakReference listener;

		public static int Comparer(ListenerInfo l, ListenerInfo r)
		{
			return l.priority.CompareTo(r.priority);
		}
	}

	private GameMatch m_match;

	private readonly List<ListenerInfo> _listeners = new List<ListenerInfo>();

	private bool _matchCountEnable = true;

	public bool m_gameMatchCountEnable
	{
		get
		{
			return _matchCountEnable;
		}
		set
		{
			// Listeners are notified only when the value actually changes.
			if (_matchCountEnable != value)
			{
				_matchCountEnable = value;
				NotifyOnToggleMatchTimeEnable(value);
			}
		}
	}

	private bool _gameCount24Enable = true;

	public bool m_game24CountEnable
	{
		get
		{
			return _gameCount24Enable;
		}
		set
		{
			if (_gameCount24Enable != value)
			{
				_gameCount24Enable = value;
				NotifyOnToggleAttackTimeEnable(value);
			}
		}
	}

	public bool m_bOverTime { get; private set; }

	public bool m_bTimeUp { get; private set; }

	public bool m_b24TimeUp { get; private set; }

	public bool m_count24TimeStop = true;

	public Action OnCount24TimeUp;

	public Action OnGameTimeUp;

	public Number overTimeLimit;

	public Number offlineTimeLimit;

	public Number awardTime;

	private GameUtils.Timer overTimer;

	private GameUtils.Timer offlineTimer;

	public bool m_gameMatchCountStop;

	private GameUtils.Timer _fixedTimer;

	private Number _count24TimeSec;

	private Number _leftGameTimeSec;

	public Number MAX_COUNT24_TIME = new Number(14);

	public Number m_count24Time
	{
		get
		{
			return _count24TimeSec;
		}
		// Values above MAX_COUNT24_TIME are clamped, so setting 20 stores 14. Listeners are
		// notified on every set, even when the value does not change.
		set
		{
			if (value > MAX_COUNT24_TIME)
			{
				_count24TimeSec = MAX_COUNT24_TIME;
			}
			else
			{
				_count24TimeSec = value;
			}
			NotifyOnSetAttackTime(_count24TimeSec);
		}
	}

	public Number matchTime
	{
		get
		{
			return m_match.m_config.MatchTime;
		}
		set
		{
			m_match.m_config.MatchTime = value;
		}
	}

	/// <summary>
	/// For example, with matchTime 60 and remainingTime 45, this returns 15.
	/// </summary>
	public Number elapsedTime
	{
		get
		{
			return matchTime - remainingTime;
		}
	}

	public Number remainingTime
	{
		get
		{
			return _leftGameTimeSec;
		}
		set
		{
			_leftGameTimeSec = value;
		}
	}

	private bool fakeInfiniteMode;

	public bool m_fakeInfiniteMode
	{
		get
		{
			return fakeInfiniteMode;
		}
	}

	public bool m_inKillTime;

	public GameTime(GameMatch match)
	{
		m_match = match;
	}

	/// <summary>
	/// The setter clamps the attack clock to the remaining game time: with 100 left it becomes 14,
	/// and with 8 left it becomes 8.
	/// </summary>
	public void ResetCount24Time()
	{
		m_count24Time = remainingTime;
		m_count24TimeStop = false;
		m_b24TimeUp = false;
	}

	[NoToLua]
	public void AddListener(IListener listener, int priority = 0)
	{
		if (listener == null)
		{
			Debug.LogWarning("Listener is null.");
			return;
		}
		// Find returns a default struct whose listener is null when nothing matches. A duplicate
		// is logged but still added, so it will be notified twice.
		ListenerInfo listenerInfo = _listeners.Find((ListenerInfo i) => i.listener.Target == listener);
		if (listenerInfo.listener != null)
		{
			Debug.LogError("Listener already registered.");
		}
		_listeners.Add(new ListenerInfo
		{
			priority = priority,
			listener = new WeakReference(listener)
		});
		_listeners.Sort(ListenerInfo.Comparer);
	}

	[NoToLua]
	public void RemoveListener(IListener listener)
	{
		if (listener == null)
		{
			Debug.LogWarning("Listener is null.");
			return;
		}
		// Removes every entry with this target, including duplicates.
		int num = _listeners.RemoveAll((ListenerInfo i) => i.listener.Target == listener);
		if (num == 0)
		{
			Debug.LogError("Listener haven't registered.");
		}
	}

	[NoToLua]
	public void NotifyOnToggleMatchTimeEnable(bool enable)
	{
		for (int i = 0; i < _listeners.Count; i++)
		{
			// Dead references are skipped but stay in the list.
			WeakReference listener = _listeners[i].listener;
			if (listener.IsAlive)
			{
				((IListener)listener.Target).OnToggleMatchTimeEnable(enable);
			}
		}
	}

	[NoToLua]
	public void NotifyOnToggleAttackTimeEnable(bool enable)
	{
		for (int i = 0; i < _listeners.Count; i++)
		{
			WeakReference listener = _listeners[i].listener;
			if (listener.IsAlive)
			{
				((IListener)listener.Target).OnToggleAttackTimeEnable(enable);
			}
		}
	}

	[NoToLua]
	public void NotifyOnSetAttackTime(Number attackTime)
	{
		for (int i = 0; i < _listeners.Count; i++)
		{
			WeakReference listener = _listeners[i].listener;
			if (listener.IsAlive)
			{
				((IListener)listener.Target).OnSetAttackTime(attackTime);
			}
		}
	}

	[NoToLua]
	public void NotifyOnMatchTimeUp()
	{
		for (int i = 0; i < _listeners.Count; i++)
		{
			WeakReference listener = _listeners[i].listener;
			if (listener.IsAlive)
			{
				((IListener)listener.Target).OnMatchTimeUp();
			}
		}
	}

	[NoToLua]
	public void NotifyOnAttackTimeUp()
	{
		for (int i = 0; i < _listeners.Count; i++)
		{
			WeakReference listener = _listeners[i].listener;
			if (listener.IsAlive)
			{
				((IListener)listener.Target).OnAttackTimeUp();
			}
		}
	}

	/// <summary>
	/// Called by _fixedTimer. The timer is stopped and dropped afterwards, and because the game
	/// clock is already stopped, UpdateTime creates no new one.
	/// </summary>
	public void DoGameTimeUp()
	{
		m_bTimeUp = true;
		if (OnGameTimeUp != null)
		{
			OnGameTimeUp();
		}
		_fixedTimer.stop = true;
		_fixedTimer = null;
	}

	/// <summary>
	/// Runs in this order: game clock, attack clock, overtime timer, offline timer, then the
	/// pending time-up timer.
	/// </summary>
	public void UpdateTime(Number deltaTime)
	{
		// The game clock does not count down during overtime.
		if (m_gameMatchCountEnable && !m_bOverTime && !m_gameMatchCountStop)
		{
			_leftGameTimeSec -= deltaTime;
			// For example, 0.3 left with a delta of 0.5 gives -0.2, which is clamped to 0. Both
			// clocks stop and the delayed time-up starts, and the null check keeps it to a single
			// pending timer.
			if (_leftGameTimeSec < Number.zero)
			{
				_leftGameTimeSec = Number.zero;
				m_gameMatchCountStop = true;
				m_count24TimeStop = true;
				NotifyOnMatchTimeUp();
				if (_fixedTimer == null)
				{
					_fixedTimer = new GameUtils.Timer(new Number(0, 50), DoGameTimeUp, 1);
				}
			}
			// Once set, only InitTime and EnterOverTime clear this flag.
			if (_leftGameTimeSec < new Number(0, 750))
			{
				m_inKillTime = true;
			}
		}
		// The attack clock keeps running in overtime even though the game clock is paused.
		if (!m_count24TimeStop && m_game24CountEnable && (m_gameMatchCountEnable || m_bOverTime))
		{
			_count24TimeSec -= deltaTime;
			if (_count24TimeSec < Number.zero)
			{
				// The action fires before the listeners are notified.
				_count24TimeSec = Number.zero;
				m_count24TimeStop = true;
				m_b24TimeUp = true;
				if (OnCount24TimeUp != null)
				{
					OnCount24TimeUp();
				}
				NotifyOnAttackTimeUp();
			}
		}
		if (m_bOverTime && overTimer != null)
		{
			overTimer.Update(deltaTime);
		}
		if (offlineTimer != null)
		{
			offlineTimer.Update(deltaTime);
		}
		if (_fixedTimer != null)
		{
			_fixedTimer.Update(deltaTime);
		}
	}

	/// <summary>
	/// Both clocks start from matchTime, with the attack clock clamped by its setter. The game
	/// clock stays stopped until m_gameMatchCountStop is cleared elsewhere.
	/// </summary>
	public void InitTime()
	{
		m_count24Time = matchTime;
		remainingTime = matchTime;
		m_gameMatchCountStop = true;
		m_inKillTime = false;
	}

	/// <summary>
	/// An overtime timer is created only when overTimeLimit is nonzero.
	/// </summary>
	public void EnterOverTime()
	{
		remainingTime = matchTime;
		m_bOverTime = true;
		m_bTimeUp = false;
		m_b24TimeUp = false;
		m_inKillTime = false;
		if (overTimeLimit != Number.zero)
		{
			overTimer = new GameUtils.Timer(overTimeLimit, m_match.GameOver, 1);
		}
	}

	/// <summary>
	/// Stops the game clock with remainingTime set to limitTime.
	/// </summary>
	public void InfiniteGameMode(Number limitTime)
	{
		remainingTime = limitTime;
		m_gameMatchCountStop = true;
		fakeInfiniteMode = true;
	}

	public void NoOverTime()
	{
		m_bOverTime = false;
	}

	/// <summary>
	/// At most one offline timer exists at a time; OnReconnect drops it, so it stops updating.
	/// </summary>
	public void OnOffline()
	{
		if (offlineTimer == null && offlineTimeLimit != Number.zero)
		{
			offlineTimer = new GameUtils.Timer(offlineTimeLimit, m_match.GameOver, -1);
		}
	}

	public void OnReconnect()
	{
		if (offlineTimer != null)
		{
			offlineTimer = null;
		}
	}
}
