/*
 * Keeps the general stats record: three counters for the developer-related events, stored after
 * the base class's data and restored in that same order. AddGameEvent raises one counter for each
 * of those three event ids, and the read-only properties expose the counts.
 */
using System;
using Lib.Storage.Persistent;
using ClassicardLib.Facade.Model.Rules;

namespace ClassicardLib.Client.Persistence
{
  internal class StatsGeneral : AStatsBase, IStatsGeneral, IStatsBase
  {
    enum Version
    {
      Current = 2,
    }

    private int m_playedOnDevServer;
    private int m_metPlayersThatPlayedTheDev;
    private int m_metTheDev;

    public StatsGeneral() : base( 2 )
    {
    }

    public override void SetToDefault()
    {
      m_playedOnDevServer = 0;
      m_metPlayersThatPlayedTheDev = 0;
      m_metTheDev = 0;

      base.SetToDefault();
    }

    public override void Serialize( IWriter writer, out int rVersion )
    {
      base.Serialize( writer, out rVersion );
      // Replaces the version the base set, and Deserialize hands this same number back to the
      // base.
      rVersion = (int)Version.Current;

      // The three counters follow the base data in exactly the order Deserialize reads them.
      writer.Write( m_playedOnDevServer );
      writer.Write( m_metPlayersThatPlayedTheDev );
      writer.Write( m_metTheDev );
    }

    public override void Deserialize( IReader reader, int version )
    {
      base.Deserialize( reader, version );

      // With any other stored version none of the three counters is read, and each keeps the value
      // it had.
      if( version == (int)Version.Current )
      {
        reader.Read( ref m_playedOnDevServer );
        reader.Read( ref m_metPlayersThatPlayedTheDev );
        reader.Read( ref m_metTheDev );
      }
    }

    public int PlayedOnDevServer { get { return m_playedOnDevServer; } }
    public int MetPlayersThatPlayedTheDev { get { return m_metPlayersThatPlayedTheDev; } }
    public int MetTheDev { get { return m_metTheDev; } }

    /// <summary>
    /// The developer events the server sends: meeting players who played with a developer,
    /// playing on a developer's server, meeting a developer.
    /// </summary>
    protected override void AddGameEvent( int eventId )
    {
      // Event ids other than these three change nothing.
      switch( eventId )
      {
        case RuleEvent.THERE_MIGHT_BE_CAKE: Inc( ref m_metPlayersThatPlayedTheDev ); break;
        case RuleEvent.A_SLICE_OF_HEAVEN: Inc( ref m_playedOnDevServer ); break;
        case RuleEvent.THE_CAKE_IS_REAL: Inc( ref m_metTheDev ); break;
      }
    }

    event DPersistentContentChanged IStatsBase.OnChanged
    {
      add { base.OnChanged += value; }
      remove { base.OnChanged -= value; }
    }
  }
}
