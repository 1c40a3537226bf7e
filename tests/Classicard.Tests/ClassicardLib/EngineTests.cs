/*
 * Tests the server-side card engine without a view: a seeded deck's contents and shuffle order,
 * moving cards from a hand to the pile, pending commands on a player, and copying a player's state
 * to a client over a local network session. WorldServer hosts a Hearts GameWorld as the replicated
 * root. WorldClient builds the client's shadow objects, using the server's concrete classes where
 * the shared base is abstract, and keeps the root it is handed on connecting. CommandSender keeps
 * the last completed command so tests can inspect what an answer produced. Network clients made in
 * a test are collected in a list so Dispose releases them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BeltaRo.Math2;
using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Async;
using ClassicardLib.Shared.Model;
using Libs.Net;
using Libs.Net.Shadow;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// The rule set's sender of commands: keeps the last completed one.
	/// </summary>
	class CommandSender : IAsyncCommandSender
	{
		/// <summary>
		/// Overwritten by each completion, so only the latest result is kept.
		/// </summary>
		public IAsyncCommand Completed;

		public void OnCommandCompleted(IAsyncCommand cmd)
		{
			Completed = cmd;
		}
	}

	/// <summary>
	/// Hosts a GameWorld as the root of the replicated model.
	/// </summary>
	class WorldServer : IServer, IShadowRegistry, IShadowProxyRegistry
	{
		public GameWorld World;

		public IShadowable GetShadowRoot() { return World; }
		public IShadowRegistry GetShadowRegistry() { return this; }
		public IShadowProxyRegistry GetShadowProxyRegistry() { return this; }
		public int GetModelVersion() { return 8; }
		public void OnConnect(IVirtualGamer gamer) { }
		public void OnDisconnect(IVirtualGamer gamer) { }
		/// <summary>
		/// Advances the hosted world once for each server update.
		/// </summary>
		public void Update() { World.Update(); }
		public int GetClassId(Type type) { return ShadowClassIds.Get(type); }
		public ProxyBase GetProxy(int classId) { return null; }
	}

	class WorldShadow : GameWorldBase
	{
		public WorldShadow() : base(ShadowConstructorOnly.Default) { }
	}

	/// <summary>
	/// Builds blank objects of the shared classes (the server's own classes where a base is
	/// abstract) as the client's shadows.
	/// </summary>
	class WorldClient : IShadowClassFactory, IShadowRegistry, IShadowProxyRegistry, IVirtualNetClientCallback, IVirtualServerNotifications
	{
		public GameWorldBase Main;

		public int ModelVersion { get { return 8; } }

		/// <summary>
		/// Maps the class id received back to a type. The listed shared bases are replaced by the
		/// server's concrete classes, and any other type is built through a constructor taking
		/// ShadowConstructorOnly.Value, which Activator throws without.
		/// </summary>
		public IShadowable CreateShadow(int classId, IShadowProxy proxy)
		{
			Type type = ShadowClassIds.Get(classId);
			if (type == typeof(GameWorldBase))
				return new WorldShadow();
			if (type == typeof(PlayerBase))
				return new Player(ShadowConstructorOnly.Value);
			if (type == typeof(GameLobbyBase))
				return new GameLobbyEx(ShadowConstructorOnly.Value);
			if (type == typeof(CommandPlayerSelectBidBase))
				return new CommandPlayerSelectBid(ShadowConstructorOnly.Value);
			if (type == typeof(CommandPlayerSelectCardsBase))
				return new CommandPlayerSelectCards(ShadowConstructorOnly.Value);
			if (type == typeof(CommandPlayerSelectSuiteBase))
				return new CommandPlayerSelectSuite(ShadowConstructorOnly.Value);
			return (IShadowable)Activator.CreateInstance(type, ShadowConstructorOnly.Value);
		}

		public int GetClassId(Type type) { return ShadowClassIds.Get(type); }
		public ProxyBase GetProxy(int classId) { return null; }
		/// <summary>
		/// The root object only arrives here, once the connection is ready; tests read it through
		/// Main.
		/// </summary>
		public void OnConnectionReady(byte connId, object mainObject) { Main = (GameWorldBase)mainObject; }
		public void OnDisconnected(DisconnectReason reason) { }
		public void OnVersion1ClientDisconnect(string strGamerId) { }
	}

	public class EngineTests : IDisposable
	{
		/// <summary>
		/// The object id handed to Configure for the replicated root.
		/// </summary>
		const int MainObjectId = 9;
		List<VirtualNetClient> m_clients = new List<VirtualNetClient>();

		public EngineTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			foreach (VirtualNetClient client in m_clients)
				client.Dispose();
			StandIn.Reset();
		}

		static GameWorld NewWorld()
		{
			// Picks the Hearts entry from the supported rule sets and throws if there is none, so
			// a missing rule set fails loudly.
			ISupportedRuleSets ruleSets = GameWorld.GetSupportedRuleSets();
			for (int i = 0; i < ruleSets.Count; i++)
			{
				if (ruleSets[i].RuleSet == RuleSet.Hearts)
					return new GameWorld(new ServerConfig(ruleSets[i], true), null);
			}
			throw new InvalidOperationException("No Hearts rule set");
		}

		static List<int> CardIds(ICardListEx cards)
		{
			List<int> ids = new List<int>();
			for (int i = 0; i < cards.Count; i++)
				ids.Add(cards[i].Id);
			return ids;
		}

		static Deck NewDeck(uint seed)
		{
			MersenneTwister randomizer = new MersenneTwister();
			randomizer.Seed(seed);
			Deck deck = new Deck(randomizer);
			deck.Populate(2);
			return deck;
		}

		[Fact]
		public void Deck_HoldsEachCardOnce_AndTheSameSeedShufflesTheSameOrder()
		{
			Deck deck = NewDeck(42);
			HashSet<string> cards = new HashSet<string>();
			for (int i = 0; i < deck.CardsEx.Count; i++)
				cards.Add(deck.CardsEx[i].Suite + " " + deck.CardsEx[i].TypeId);
			// Populate(2) gives 54 cards but only 53 distinct suit-and-type strings, so exactly
			// one pair of cards shares a string.
			Assert.Equal(54, deck.CardsEx.Count);
			Assert.Equal(53, cards.Count);
			Assert.Contains("Joker Joker", cards);
			Assert.Contains("Spades Ace", cards);
			Assert.Contains("Diamonds King", cards);
			// Populating a second time still leaves 54 cards in all, so repopulating does not add
			// cards.
			deck.Populate(2);
			Assert.Equal(54, deck.AllCardsEx.Count);

			int shuffles = 0;
			// The handler is attached after the deck was built, so the count covers only the
			// shuffle below.
			deck.OnShuffle += sender => shuffles++;
			List<int> before = CardIds(deck.CardsEx);
			// A second deck with the same seed, 42, must end its shuffle in the same order, which
			// shows the order depends only on the seed.
			Deck same = NewDeck(42);
			deck.Shuffle();
			same.Shuffle();
			Assert.Equal(CardIds(same.CardsEx), CardIds(deck.CardsEx));
			Assert.NotEqual(before, CardIds(deck.CardsEx));
			Assert.Equal(1, shuffles);
		}

		[Fact]
		public void MoveCard_TakesTheCardFromTheHandToTheFrontOfThePile()
		{
			IGameWorld game = NewWorld();
			game.PopulateDeck(0);
			// Dealing 13 cards to each seat leaves the deck empty here, as the next assertion
			// checks.
			game.DealHandToEachPlayer(13);
			IPlayerEx player = game.PlayerListEx[1];
			ICardEx card = player.CardsInHandEx[4];
			Assert.Equal(0, game.DeckEx.CardsEx.Count);

			game.MoveCard(game.PileEx.CardsEx, player.CardsInHandEx, game.PlayerListEx[0].CardsInHandEx[0]);
			// The second move shows that new cards go to index 0 of the pile, and the card records
			// the player it came from.
			game.MoveCard(game.PileEx.CardsEx, player.CardsInHandEx, card);

			Assert.Equal(12, player.CardsInHandEx.Count);
			Assert.DoesNotContain(card.Id, CardIds(player.CardsInHandEx));
			Assert.Equal(2, game.PileEx.CardsEx.Count);
			Assert.Same(card, game.PileEx.CardsEx[0]);
			Assert.Same(player, card.LastPlayer);
		}

		[Fact]
		public void PendingCommand_AppearsOnThePlayer_AndLeavesWhenAnswered()
		{
			IGameWorld game = NewWorld();
			game.PopulateDeck(0);
			game.DealHandToEachPlayer(13);
			IPlayerEx player = game.PlayerListEx[2];
			ICardEx card = player.CardsInHandEx[0];
			card.CanBeSelectedEx = true;
			CommandSender sender = new CommandSender();

			// Asks for one card to be played onto the pile; the sender is told when the command
			// completes.
			game.AsyncPlayerSelectCards(player, 1, CardSelectReason.Play, CardTarget.Pile, false, sender);
			ICommandPlayerSelectCards cmd = (ICommandPlayerSelectCards)player.GetPendingCommand();
			Assert.Same(player, cmd.Player);
			Assert.Null(game.PlayerListEx[0].GetPendingCommand());

			// Answering clears the pending command and hands the sender a result that holds the
			// chosen card object.
			cmd.SelectCards(new int[] { card.Id });
			Assert.Null(player.GetPendingCommand());
			ICommandPlayerSelectCardsResult result = (ICommandPlayerSelectCardsResult)sender.Completed;
			Assert.Same(card, result.CardsEx[0]);
		}

		[Fact]
		public void PlayerState_ArrivesOnTheClientsShadow()
		{
			WorldServer server = new WorldServer { World = NewWorld() };
			IGameWorld game = server.World;
			game.PopulateDeck(0);
			game.DealHandToEachPlayer(13);
			IPlayerEx player = game.PlayerListEx[3];
			// Points, state and the connection id (the 4 passed to SetPlayerInfo) are set here and
			// checked on the shadow below.
			player.SetPoints(PointType.Round, 17);
			player.StateEx = PlayerState.Playing;
			((Player)player).SetPlayerInfo(false, 4, false);
			// A pending suit command is left on the player so its replication can be checked too.
			game.AsyncPlayerSelectSuit(player, SuiteSelectReason.Trump, new CommandSender());

			WorldClient client = new WorldClient();
			VirtualNetClient net = new VirtualNetClient();
			m_clients.Add(net);
			// A local session for the first signed-in gamer, with room for four, is created at
			// once by ending the begin call straight away.
			NetworkSession session = NetworkSession.EndCreate(NetworkSession.BeginCreate(NetworkSessionType.Local, new SignedInGamer[] { Gamer.SignedInGamers[PlayerIndex.One] }, 4, 0, new NetworkSessionProperties(), null, null));
			net.SetSession(session);
			// The one client object serves as the factory, both registries and the callback, and
			// MainObjectId names the root.
			net.Configure(client, client, client, MainObjectId);
			net.Connect(client);
			net.StartServer(client, server);
			// Four frames of StandIn input and network updates are run so the initial state
			// reaches the client before anything is read.
			for (int i = 0; i < 4; i++)
			{
				StandIn.BeginFrame();
				net.Update();
			}

			IPlayer shadow = client.Main.Players[3];
			// The shadow is a separate object that holds copied values.
			Assert.NotSame(player, shadow);
			Assert.Equal(3, shadow.Id);
			Assert.Equal(4, shadow.ConnId);
			Assert.Equal(17, shadow.GetPoints(PointType.Round));
			Assert.Equal(PlayerState.Playing, shadow.PlayerState);
			// References are resolved to the client's own objects: the shadow's team is the
			// client's fourth team, not the server's.
			Assert.Same(client.Main.TeamMgr.Teams[3], shadow.Team);
			Assert.Equal(13, shadow.CardsInHand.Count);
			Assert.Equal(player.CardsInHandEx[5].Id, shadow.CardsInHand[5].Id);
			Assert.Equal(player.CardsInHandEx[5].Suite, shadow.CardsInHand[5].Suite);
			ICommandPlayerSelectSuite cmd = (ICommandPlayerSelectSuite)shadow.GetPendingCommand();
			Assert.Same(shadow, cmd.Player);
			// The pending command arrives with the same command version the server gave it.
			Assert.Equal(player.GetPendingCommand().CommandVersion, cmd.CommandVersion);
		}
	}
}
