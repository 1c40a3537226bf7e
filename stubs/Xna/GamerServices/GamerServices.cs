// Stand-in for the XNA Framework 3.x gamer services (shared/DESIGN.md §2). Pad One is signed in
// (to Live, with online and purchase privileges) as XNA_GAMERTAG, else Player1. The game is in
// trial (unpaid) unless a test's own StandIn.SetPurchased call buys it. Guide screens open for one
// frame and change nothing; async calls complete on a later frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
	public class GamerPrivilegeException : Exception
	{
		public GamerPrivilegeException()
		{
		}

		public GamerPrivilegeException(string message)
			: base(message)
		{
		}
	}

	public class GamerServicesNotAvailableException : Exception
	{
	}

	public class GamerPrivileges
	{
		public bool AllowOnlineSessions { get { return true; } }
		public bool AllowPurchaseContent { get { return true; } }
		public bool AllowCommunication { get { return true; } }
		public bool AllowProfileViewing { get { return true; } }
		public bool AllowUserCreatedContent { get { return true; } }
	}

	public class GamerProfile
	{
		static readonly RegionInfo g_region = new RegionInfo("US");

		public RegionInfo Region { get { return g_region; } }
	}

	public abstract class Gamer
	{
		static SignedInGamerCollection g_signedInGamers = new SignedInGamerCollection();

		string m_gamertag;

		protected Gamer(string gamertag)
		{
			m_gamertag = gamertag;
		}

		public static SignedInGamerCollection SignedInGamers { get { return g_signedInGamers; } }

		public string Gamertag { get { return m_gamertag; } }

		public object Tag { get; set; }

		public override string ToString()
		{
			return m_gamertag;
		}

		internal static void ResetSignedInGamers()
		{
			g_signedInGamers = new SignedInGamerCollection();
		}
	}

	public class SignedInEventArgs : EventArgs
	{
		SignedInGamer m_gamer;

		public SignedInEventArgs(SignedInGamer gamer)
		{
			m_gamer = gamer;
		}

		public SignedInGamer Gamer { get { return m_gamer; } }
	}

	public class SignedOutEventArgs : EventArgs
	{
		SignedInGamer m_gamer;

		public SignedOutEventArgs(SignedInGamer gamer)
		{
			m_gamer = gamer;
		}

		public SignedInGamer Gamer { get { return m_gamer; } }
	}

	public class SignedInGamer : Gamer
	{
		PlayerIndex m_playerIndex;
		GamerProfile m_profile = new GamerProfile();
		GamerPrivileges m_privileges = new GamerPrivileges();

		internal SignedInGamer(string gamertag, PlayerIndex playerIndex)
			: base(gamertag)
		{
			m_playerIndex = playerIndex;
		}

		public static event EventHandler<SignedInEventArgs> SignedIn;
		public static event EventHandler<SignedOutEventArgs> SignedOut;

		public PlayerIndex PlayerIndex { get { return m_playerIndex; } }
		public bool IsSignedInToLive { get { return true; } }
		public bool IsGuest { get { return false; } }
		public GamerPrivileges Privileges { get { return m_privileges; } }

		/// <summary>
		/// The same profile object on every call.
		/// </summary>
		public GamerProfile GetProfile()
		{
			return m_profile;
		}

		internal static void RaiseSignedIn(SignedInGamer gamer)
		{
			if (SignedIn != null)
				SignedIn(null, new SignedInEventArgs(gamer));
		}
	}

	/// <summary>
	/// The gamers signed in on this machine: pad One only. The indexer gives null for a pad
	/// nobody is signed in on.
	/// </summary>
	public class SignedInGamerCollection : IEnumerable<SignedInGamer>
	{
		List<SignedInGamer> m_gamers = new List<SignedInGamer>();

		internal SignedInGamerCollection()
		{
			string gamertag = Environment.GetEnvironmentVariable("XNA_GAMERTAG");
			m_gamers.Add(new SignedInGamer(string.IsNullOrEmpty(gamertag) ? "Player1" : gamertag, PlayerIndex.One));
		}

		public int Count { get { return m_gamers.Count; } }

		public SignedInGamer this[int index] { get { return m_gamers[index]; } }

		public SignedInGamer this[PlayerIndex index]
		{
			get
			{
				foreach (SignedInGamer gamer in m_gamers)
				{
					if (gamer.PlayerIndex == index)
						return gamer;
				}
				return null;
			}
		}

		public IEnumerator<SignedInGamer> GetEnumerator()
		{
			return m_gamers.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// Raises SignedIn for the gamers already signed in, on its first update, as XNA does at
	/// start.
	/// </summary>
	public class GamerServicesComponent : GameComponent
	{
		bool m_bAnnounced = false;

		public GamerServicesComponent(Game game)
			: base(game)
		{
		}

		public override void Update(GameTime gameTime)
		{
			if (!m_bAnnounced)
			{
				m_bAnnounced = true;
				foreach (SignedInGamer gamer in Gamer.SignedInGamers)
					SignedInGamer.RaiseSignedIn(gamer);
			}
			base.Update(gameTime);
		}
	}

	/// <summary>
	/// The result of a call that completes on a later frame.
	/// </summary>
	internal class StandInAsyncResult : IAsyncResult
	{
		System.Threading.ManualResetEvent m_wait = new System.Threading.ManualResetEvent(false);

		public StandInAsyncResult(object state)
		{
			AsyncState = state;
		}

		public object AsyncState { get; private set; }
		public System.Threading.WaitHandle AsyncWaitHandle { get { return m_wait; } }
		public bool CompletedSynchronously { get { return false; } }
		public bool IsCompleted { get; private set; }
		public object Result { get; set; }
		public Exception Error { get; set; }

		/// <summary>
		/// Completes on the next frame and then calls the callback.
		/// </summary>
		public static StandInAsyncResult Start(AsyncCallback callback, object state, Func<object> work)
		{
			StandInAsyncResult result = new StandInAsyncResult(state);
			result.m_work = work;
			StandIn.Defer(() =>
			{
				result.Complete();
				if (callback != null)
					callback(result);
			});
			return result;
		}

		Func<object> m_work;

		void Complete()
		{
			if (IsCompleted)
				return;
			try
			{
				Result = m_work();
			}
			catch (Exception e)
			{
				Error = e;
			}
			IsCompleted = true;
			m_wait.Set();
		}

		/// <summary>
		/// The work's result; throws what the work threw. A call that has not completed yet is
		/// completed at once, as XNA's End calls wait for it.
		/// </summary>
		public static T End<T>(IAsyncResult asyncResult)
		{
			StandInAsyncResult result = asyncResult as StandInAsyncResult;
			if (result == null)
				throw new ArgumentException("Not a result of this call.", "asyncResult");
			result.Complete();
			if (result.Error != null)
				throw result.Error;
			return (T)result.Result;
		}
	}

	public static class Guide
	{
		static bool g_bSimulateTrialMode = false;
		static int g_visibleUntilFrame = -1;

		/// <summary>
		/// Always true unless a test's own StandIn.SetPurchased call has bought the game.
		/// </summary>
		public static bool IsTrialMode
		{
			get { Available(); return !StandIn.IsPurchased; }
		}

		/// <summary>
		/// Keeps the game in trial; setting it false buys nothing.
		/// </summary>
		public static bool SimulateTrialMode
		{
			get { return g_bSimulateTrialMode; }
			set { g_bSimulateTrialMode = value; }
		}

		/// <summary>
		/// True from a guide screen's opening until the next frame.
		/// </summary>
		public static bool IsVisible
		{
			get { Available(); return StandIn.Frame <= g_visibleUntilFrame; }
		}

		/// <summary>
		/// Closes any guide screen, for StandIn.Reset.
		/// </summary>
		internal static void Reset()
		{
			g_visibleUntilFrame = -1;
		}

		static void Available()
		{
			if (!StandIn.GamerServicesAvailable)
				throw new GamerServicesNotAvailableException();
		}

		static void Open()
		{
			Available();
			g_visibleUntilFrame = StandIn.Frame + 1;
		}

		public static void ShowSignIn(int paneCount, bool onlineOnly)
		{
			Open();
		}

		public static void ShowMarketplace(PlayerIndex player)
		{
			Open();
		}

		/// <summary>
		/// Selects the one storage device of this machine, on a later frame.
		/// </summary>
		public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
		{
			Available();
			return StandInAsyncResult.Start(callback, state, () => new StorageDevice());
		}

		public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
		{
			return BeginShowStorageDeviceSelector(callback, state);
		}

		public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
		{
			return StandInAsyncResult.End<StorageDevice>(result);
		}
	}
}
