/*
 * Covers static helpers: InputConfig's controlling-player state and events, GuideEx's answers when
 * gamer services fail, and NetworkUtil's session classification. Shared state is reset before and
 * after each test. Dispose also clears the controlling player, because InputConfig is static and
 * would carry it into other tests.
 */
using System;
using Libs.Util;
using Libs.Util.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Net;
using Xunit;

namespace Classicard.Tests.LibsUtil
{
	public class LibsUtilTests : IDisposable
	{
		public LibsUtilTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
			InputConfig.SYS_ClearControllingPlayer();
		}

		[Fact]
		public void InputConfig_SetAndClear_UpdatesOwnerBeforeRaisingEvents()
		{
			PlayerIndex? seenOnSet = null;
			bool? hasOwnerOnClear = null;
			// Both handlers read InputConfig while the event fires, so the asserts prove the owner
			// changed before each event was raised.
			DOnControllingPlayerSet onSet = idx => seenOnSet = InputConfig.ControllingPlayer;
			DOnControllingPlayerCleared onClear = () => hasOwnerOnClear = InputConfig.HasControllingPlayer;
			InputConfig.OnControllingPlayerSet += onSet;
			InputConfig.OnControllingPlayerCleared += onClear;
			try
			{
				InputConfig.SYS_SetControllingPlayer(PlayerIndex.Three);
				Assert.Equal(PlayerIndex.Three, seenOnSet);
				Assert.True(InputConfig.HasControllingPlayer);

				InputConfig.SYS_ClearControllingPlayer();
				Assert.False(hasOwnerOnClear);
				// Clearing reads back as Pad One, while LastControllingPlayer keeps Three.
				Assert.Equal(PlayerIndex.One, InputConfig.ControllingPlayer);
				Assert.Equal(PlayerIndex.Three, InputConfig.LastControllingPlayer);
			}
			finally
			{
				// Static events would otherwise keep this test's handlers.
				InputConfig.OnControllingPlayerSet -= onSet;
				InputConfig.OnControllingPlayerCleared -= onClear;
			}
		}

		[Fact]
		public void GuideEx_GuideThrows_AnswersTrialAndHidden()
		{
			StandIn.SetPurchased(true);
			Assert.False(GuideEx.IsTrialMode);

			// Without gamer services, GuideEx reports trial mode and a hidden guide rather than
			// throwing.
			StandIn.SetGamerServicesAvailable(false);
			Assert.True(GuideEx.IsTrialMode);
			Assert.False(GuideEx.IsVisible);
		}

		[Fact]
		public void NetworkUtil_TellsOnlineFromLocal_AndThrowsForUnknown()
		{
			Assert.False(NetworkUtil.IsOnlineSessionType(NetworkSessionType.Local));
			Assert.False(NetworkUtil.IsOnlineSessionType(NetworkSessionType.SystemLink));
			Assert.True(NetworkUtil.IsOnlineSessionType(NetworkSessionType.PlayerMatch));
			Assert.True(NetworkUtil.IsOnlineSessionType(NetworkSessionType.Ranked));
			// 99 names no member of the enum.
			Assert.Throws<NotSupportedException>(() => NetworkUtil.IsOnlineSessionType((NetworkSessionType)99));
		}
	}
}
