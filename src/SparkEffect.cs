/*
 * Runs a countdown in Update that switches the target between the spark material and its own each
 * time it runs out. A flash counts as done when the spark goes off. Count mode and frequency mode
 * can run together, and disabling one turns the spark off only when the other no longer wants it.
 * SetSpark acts only on a real change of state.
 */
using UnityEngine;

/// <summary>
/// Flashes a target with a spark material: every interval seconds the target switches between the
/// spark material and its own. EnableSpark gives count flashes, EnableFreqSpark flashes until it is
/// switched off.
/// </summary>
public class SparkEffect
{
    public interface ISparkTarget
    {
        void RestoreMaterial();
        void SetSparkMaterial(Material mat);
    }

    private Material m_material;
    private ISparkTarget m_target;
    private float m_interval;
    private int m_count;
    private int m_flashesLeft;
    private bool m_freq;
    private bool m_sparkOn;
    private float m_time;

    public SparkEffect(Material material, ISparkTarget target, float interval, int count = 1)
    {
        m_material = material;
        m_target = target;
        m_interval = interval;
        m_count = count;
    }

    public void EnableSpark(bool enable)
    {
        m_flashesLeft = enable ? m_count : 0;
        // Zeroing the countdown makes the next Update switch at once rather than after a full
        // interval.
        m_time = 0;
        if (!enable && !m_freq)
        {
            SetSpark(false);
        }
    }

    public void EnableFreqSpark(bool enable)
    {
        m_freq = enable;
        m_time = 0;
        if (!enable && m_flashesLeft == 0)
        {
            SetSpark(false);
        }
    }

    public void Update(float deltaTime)
    {
        if (!m_freq && m_flashesLeft == 0 && !m_sparkOn)
        {
            return;
        }
        m_time -= deltaTime;
        if (m_time > 0)
        {
            return;
        }
        m_time = m_interval;
        if (m_sparkOn)
        {
            SetSpark(false);
            // Example with interval 0.2 and count 2: on at once, off after 0.2 with one flash
            // left, on at 0.4, off at 0.6 with none left, after which Update goes idle.
            if (m_flashesLeft > 0)
            {
                --m_flashesLeft;
            }
        }
        else if (m_freq || m_flashesLeft > 0)
        {
            SetSpark(true);
        }
    }

    public void OnDestroy()
    {
        SetSpark(false);
        // The effect destroys the material given to its constructor, so it cannot flash again
        // after this.
        Object.Destroy(m_material);
    }

    private void SetSpark(bool on)
    {
        if (m_sparkOn == on)
        {
            return;
        }
        m_sparkOn = on;
        if (on)
        {
            m_target.SetSparkMaterial(m_material);
        }
        else
        {
            m_target.RestoreMaterial();
        }
    }
}
