/*
 * Holds PID controller parameter sets, each valid for an inclusive setpoint range from Tmin to
 * Tmax and carrying gains with their min/max limits plus a threshold and slope. A static cache is
 * rebuilt from Config.Instance.PID whenever Config.Changed fires, and is sorted by range midpoint.
 * Get then looks up the set for a setpoint in that cache.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Elrivio
{
  public class PID
  {
    public int Tmin, Tmax;
    public double P, Pmin, Pmax;
    public double I, Imin, Imax;
    public double D, Dmin, Dmax;
    public int Threshold;
    public double Slope;

    static PID[] _cache;
    public static PID[] GetPID { get { return _cache; } }

    static PID()
    {
      Config.Changed += Config_Changed;
    }

    public PID()
    {
    }

    public PID(int tmin, int tmax, double p, double pmin, double pmax, double i, double imin, double imax, double d, double dmin, double dmax, int threshold, double slope)
    {
      Tmin = tmin;
      Tmax = tmax;
      P = p;
      Pmin = pmin;
      Pmax = pmax;
      I = i;
      Imin = imin;
      Imax = imax;
      D = d;
      Dmin = dmin;
      Dmax = dmax;
      Threshold = threshold;
      Slope = slope;
    }

    /// <summary>
    /// Returns the first set, in midpoint order, whose inclusive range contains the setpoint, or
    /// null. For example, with ranges 0–100 and 50–200 a setpoint of 80 matches both, but midpoints
    /// 50 and 125 put 0–100 first, so it is returned.
    /// </summary>
    public static PID Get(int setpoint)
    {
      if (_cache != null)
        foreach (var item in _cache)
          if (setpoint >= item.Tmin && setpoint <= item.Tmax) return item;
      return null;
    }

    public static PID[] Sort(List<PID> list)
    {
      // The midpoint uses integer division, so 0–101 sorts as 50. OrderBy is stable, so equal
      // midpoints keep their list order.
      return list.OrderBy(item => (item.Tmin + item.Tmax) / 2).ToArray();
    }

    public override string ToString()
    {
      return String.Format("P={0} [{1}/{2}] I={3} [{4}/{5}] D={6} [{7}/{8}] {9}/{10} [{11}/{12}]",
        P, Pmin, Pmax, I, Imin, Imax, D, Dmin, Dmax, Threshold, Slope, Tmin, Tmax);
    }

    static void Config_Changed()
    {
      // A null PID list in the config clears the cache, so Get returns null for every setpoint.
      if (Config.Instance.PID == null)
        _cache = null;
      else
        _cache = Sort(Config.Instance.PID.ToList());
    }
  }
}
