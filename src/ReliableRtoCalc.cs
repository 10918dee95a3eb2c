/*
 * Keeps a smoothed round-trip estimate and derives a retransmission timeout clamped to [minRto,
 * maxRto], with linear backoff for repeated resends.
 */
using System;

public class ReliableRtoCalc
{
    private uint minRto;
    private uint maxRto;
    private uint rto;
    private uint rtt;
    private double srtt;
    private double rttval;

    public ReliableRtoCalc(uint minRto, uint maxRto, uint rto)
    {
        this.rto = rto;
        this.SetRtoBound(minRto, maxRto);

        rtt = 0;
        srtt = 0.0;
        rttval = 0.75;
    }

    public uint MinRto
    {
        get
        {
            return minRto;
        }
        set
        {
            this.SetRtoBound(value, maxRto);
        }
    }

    public uint MaxRto
    {
        get
        {
            return maxRto;
        }
        set
        {
            this.SetRtoBound(minRto, value);
        }
    }

    public uint Rto
    {
        get
        {
            return rto;
        }
    }

    public uint Rtt
    {
        get
        {
            return rtt;
        }
    }

    /// <summary>
    /// The bounds may come in either order; the current rto is re-clamped to them.
    /// </summary>
    public void SetRtoBound(uint minRto, uint maxRto)
    {
        this.minRto = Math.Min(minRto, maxRto);
        this.maxRto = Math.Max(minRto, maxRto);
        this.rto = Math.Min(Math.Max(this.rto, this.minRto), this.maxRto);
    }

    /// <summary>
    /// srtt moves 1/8 toward each sample and rttval 1/4 toward the absolute error; rto = srtt +
    /// 4*rttval, rounded. First sample 100 from the initial 0 and 0.75 gives srtt 12.5, rttval
    /// 25.5625, rto 115 before clamping.
    /// </summary>
    public void Update(uint rtt)
    {
        this.rtt = rtt;
        double delta = rtt - srtt;
        srtt += delta / 8;
        delta = Math.Abs(delta);
        rttval += (delta - rttval) / 4;
        rto = (uint)(srtt + 4 * rttval + 0.5);
        rto = Math.Min(Math.Max(rto, minRto), maxRto);
    }

    /// <summary>
    /// prevRto 0 marks a first send and returns rto; otherwise adds half of rto (at least 1),
    /// capped at maxRto: rto 200 and prev 300 give 400.
    /// </summary>
    public uint NextRto(uint prevRto)
    {
        if (prevRto != 0)
        {
            uint unit = Math.Max(rto / 2, 1);
            return Math.Min(prevRto + unit, maxRto);
        }
        else
        {
            return rto;
        }
    }
}
