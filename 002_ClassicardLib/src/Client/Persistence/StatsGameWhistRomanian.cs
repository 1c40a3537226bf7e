/*
 * Keeps a Romanian Whist stats record that counts one event, the all-tricks round, on top of the
 * counters the base class keeps. It stores and restores that count after the base's data.
 * Serialize and Deserialize must keep the same order: base data first, then the count.
 */
using System;
using Lib.Storage.Persistent;
using ClassicardLib.Facade.Model.Rules;

namespace ClassicardLib.Client.Persistence
{
  internal class StatsGameWhistRomanian : AStatsBase, IStatsGameWhistRomanian, IStatsBase
  {
    enum Version
    {
      Current = 2,
    }

    private int m_gotAllTricks;

    public StatsGameWhistRomanian() : base( 8 )
    {
    }

    public override void SetToDefault()
    {
      m_gotAllTricks = 0;

      base.SetToDefault();
    }

    public override void Serialize( IWriter writer, out int rVersion )
    {
      base.Serialize( writer, out rVersion );
      // Replaces the version the base reported, so the stored number is this class's and comes
      // back to Deserialize.
      rVersion = (int)Version.Current;

      writer.Write( m_gotAllTricks );
    }

    public override void Deserialize( IReader reader, int version )
    {
      base.Deserialize( reader, version );

      // With any other stored version the count is not read, so m_gotAllTricks keeps the value it
      // had before the call.
      if( version == (int)Version.Current )
      {
        reader.Read( ref m_gotAllTricks );
      }
    }

    public int GotAllTricks { get { return m_gotAllTricks; } }

    /// <summary>
    /// The guess events have no counter: the guess awards follow the right-on bid streak.
    /// </summary>
    protected override void AddGameEvent( int eventId )
    {
      if( eventId == RuleEventWhistRomanian.GOT_ALL_TRICKS )
      {
        Inc( ref m_gotAllTricks );
      }
    }

    event DPersistentContentChanged IStatsBase.OnChanged
    {
      add { base.OnChanged += value; }
      remove { base.OnChanged -= value; }
    }
  }
}
