namespace BeltaRo.Input
{
	/// <summary>
	/// The buttons a VirtualGamepad reports, one value for each button of the pad (and for the
	/// keyboard arrows and debug keys). The files name them in three ways (Btn*, Button*/Dpad*/
	/// Joystick*/Enter and A/B/X/Y/MenuBack); those names are aliases of the same values. The pad's
	/// D-pad, its left stick and the keyboard arrows are distinct, and so are A/B/X/Y, Back and
	/// Start, because views switch on them side by side.
	/// </summary>
	public enum VirtualButtons
	{
		#region Buttons:
		BtnA,
		B,
		X,
		BtnY,
		BtnBack,
		BtnStart,
		/// <summary>Left shoulder.</summary>
		BtnL1,
		/// <summary>Right shoulder.</summary>
		BtnR1,
		/// <summary>Right trigger.</summary>
		BtnR2,
		/// <summary>Left stick pressed in.</summary>
		BtnLThumb,
		/// <summary>Right stick pressed in.</summary>
		BtnRThumb,
		BtnDPadUp,
		BtnDPadDown,
		BtnDPadLeft,
		BtnDPadRight,
		/// <summary>The left stick pushed up.</summary>
		JoystickUp,
		JoystickDown,
		JoystickLeft,
		JoystickRight,
		/// <summary>The keyboard's arrow keys (ViewMgr maps them).</summary>
		BtnUp,
		BtnDown,
		BtnLeft,
		BtnRight,
		BtnDebug1,
		BtnDebug2,
		BtnDebug3,
		BtnDebug4,
		BtnDebug6,
		BtnDebug7,
		BtnDebugWheel,
		#endregion

		#region Aliases:
		A = BtnA,
		ButtonA = BtnA,
		ButtonConfirm1 = BtnA,
		ButtonB = B,
		ButtonBack1 = B,
		ButtonConfirm2 = X,
		Y = BtnY,
		ButtonMenu = BtnY,
		ButtonBack2 = BtnBack,
		MenuBack = BtnBack,
		ButtonStart = BtnStart,
		Enter = BtnStart,
		DpadUp = BtnDPadUp,
		DpadDown = BtnDPadDown,
		DpadLeft = BtnDPadLeft,
		DpadRight = BtnDPadRight,
		ButtonUp = BtnUp,
		ButtonDown = BtnDown,
		ButtonLeft = BtnLeft,
		ButtonRight = BtnRight,
		#endregion
	}
}
