/*
 * Call Initialize before the board shows anything. It destroys any old digit sprites, adds
 * digitCount new ones centred on this object, and draws the current score. After that, each set of
 * score redraws the digits from right to left.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A score drawn in digit sprites (spritePrefix + digit), digitCount of them, gap apart; leading
/// zeros are hidden.
/// </summary>
public class ScoreBoard : MonoBehaviour
{
    public int gap;
    public int digitCount = 2;
    public string spritePrefix = string.Empty;

    private readonly List<UISprite> m_digits = new List<UISprite>();
    private int m_score;

    public int score
    {
        get { return m_score; }
        set
        {
            m_score = value;
            Refresh();
        }
    }

    public void Initialize()
    {
        foreach (UISprite digit in m_digits)
        {
            NGUITools.Destroy(digit.gameObject);
        }
        m_digits.Clear();
        for (int i = 0; i < digitCount; ++i)
        {
            UISprite digit = NGUITools.AddWidget<UISprite>(gameObject);
            digit.name = "Digit" + i;
            // The digits are centred on the object. With digitCount 2, digit 0 sits half a step
            // (width + gap) to the left and digit 1 half a step to the right.
            digit.transform.localPosition = new Vector3((digit.width + gap) * (i - (digitCount - 1) * 0.5f), 0, 0);
            m_digits.Add(digit);
        }
        Refresh();
    }

    private void Refresh()
    {
        int rest = m_score;
        for (int i = m_digits.Count - 1; i >= 0; --i)
        {
            m_digits[i].spriteName = spritePrefix + (rest % 10);
            // The rightmost digit always shows, and each digit to its left shows only while a
            // higher part remains. With 2 digits, a score of 7 shows only "7", and 123 shows "23".
            m_digits[i].gameObject.SetActive(i == m_digits.Count - 1 || rest > 0);
            rest /= 10;
        }
    }
}
