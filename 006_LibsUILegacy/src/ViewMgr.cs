/*
 * Keeps a stack of up to 32 views and runs a fade state machine that moves focus from one view to
 * another as views are pushed, closed or removed. Update and Draw are the per-frame entry points.
 * Update advances the transition, updates the active view and the views it lets show through, then
 * updates resident views. Draw paints the same stack and puts the fade on top. Views can call back
 * into the manager only while one of their own callbacks runs, because the Secure* wrappers raise
 * m_bIViewMgrEnabled and the public mutators check that flag. Close, CloseAllAbove and Remove only
 * mark records; the next fade-out removes the marked ones.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using BeltaRo.Input;
using BeltaRo.Container;
using Libs.UI.Legacy.Effects;
using Libs.UI.Legacy.Dialogs;
using Libs.Util;
using Libs.Util.Xna;

namespace Libs.UI.Legacy
{
   /// <summary>
   ///    View manager.
   /// </summary>
   /// <typeparam name="T">
   ///    Type of the base shared data.
   /// </typeparam>
   public class ViewMgr<T> : IViewMgr where T: ViewBaseServices
   {

      #region Constant
      
      /// <summary>
      ///    Number of the maximum view.
      /// </summary>
      private const int MAX_VIEW = 32;

      /// <summary>
      ///    Enable secure calling between the view manager and each views.
      /// </summary>
      private bool USE_SECURE_CALLING = !Config.DebugEnabled;

      /// <summary>
      ///    Button sequence that toggles the developer mode.
      /// </summary>
      private static readonly VirtualButtons[] g_devModeSequence = new VirtualButtons[]{
         VirtualButtons.BtnDebug2  , VirtualButtons.BtnDebug2,
         VirtualButtons.BtnDebug2  , VirtualButtons.BtnDebug2,
         VirtualButtons.BtnDebug3  , VirtualButtons.BtnDebug3,
         VirtualButtons.BtnStart
      };

      /// <summary>
      /// Marker text drawn in the lower right corner while developer mode is on.
      /// </summary>
      private static readonly string g_strDevMode = "D";

      #endregion

      #region Private type

      /// <summary>
      /// Prepare decides whether a fade-in runs, FadeInInit and FadeIn play it, and Normal is the
      /// only state in which input reaches the view. NormalShutdown, FadeOutInit and FadeOut take
      /// focus away and play the exit fade before the target view becomes active.
      /// </summary>
      private enum State { Idle, Prepare, FadeInInit, FadeIn, FadeInCompleted, NormalInit, Normal, NormalShutdown, FadeOutInit, FadeOut, };

      /// <summary>
      /// Pooled entry for one stacked view; all of them are allocated in the constructor and then
      /// reused through m_viewCache.
      /// </summary>
      private class ViewRecord
      {
         /// <summary>
         /// Open is the only live state. Close, Remove and CrashClosed all mark a record for
         /// removal at the next fade-out, and only Close also disposes the view there. Disposed
         /// makes every Secure* wrapper skip the view.
         /// </summary>
         public enum State { Open, Close, Remove, Disposed, CrashClosed, };
         public IView View;
         public ViewEffect Effect;
         public State ViewState;
         /// <summary>
         /// RenderMode is the view's declared mode. CurrentRenderMode is the one transitions use; a
         /// fade can override it, and FadeInCompleted and FadeOut reset it from RenderMode.
         /// </summary>
         public ViewRenderMode RenderMode;
         public ViewRenderMode CurrentRenderMode;

         public void Set(IView view, ViewEffect effect)
         {
            this.View = view;
            this.Effect = effect;
            this.ViewState = State.Open;
            // Views that don't implement IViewEx are always treated as Solid.
            if (view is IViewEx)
            {
               this.RenderMode = ((IViewEx)view).RenderMode;
            }
            else
            {
               this.RenderMode = ViewRenderMode.Solid;
            }
            this.CurrentRenderMode = this.RenderMode;
         }
      }

      #endregion

      #region Variable

      /// <summary>
      ///    List of view record cache.
      /// </summary>
      private ViewRecord[] m_viewCache = new ViewRecord[MAX_VIEW];
   
      /// <summary>
      ///    List of view record.
      /// </summary>
      private FixedHandleArrayEx<ViewRecord> m_views = new FixedHandleArrayEx<ViewRecord>(MAX_VIEW);

      /// <summary>
      /// Shared services that supply the graphics device, config, sprite batch and UI fonts.
      /// </summary>
      private T                      m_baseServices;
      /// <summary>
      /// Both are replaced together by SetDefaultGamepadMappings; the input manager is scanned once
      /// per Update.
      /// </summary>
      private InputEventManager      m_inputMgr;
      private VirtualGamepad         m_gamepad;
      /// <summary>
      /// Number of m_viewCache slots in use; in-use records are kept packed at the front of the
      /// array.
      /// </summary>
      private int                    m_viewCacheEntries;
      /// <summary>
      /// Set by any push, close or forced collection; it makes the next Update return false once.
      /// </summary>
      private bool                   m_bTickTimerReset;
      /// <summary>
      /// View that owns the current transition and input; int.MaxValue means no view.
      /// </summary>
      private int                    m_hActiveView;
      /// <summary>
      /// View that should be active once transitions finish. It differs from m_hActiveView while a
      /// fade-out is still due.
      /// </summary>
      private int                    m_hTargetView;
      /// <summary>
      /// True when the last switch went to a view at or above the old one; DoPrepareState uses it
      /// to decide whether the new view fades in.
      /// </summary>
      private bool                   m_bChangeWasPush = true;
      /// <summary>
      /// Render mode of the previously active view, recorded at NormalInit and FadeOutInit.
      /// </summary>
      private ViewRenderMode         m_previousViewRenderMode;
      private State                  m_state;
      private SpriteBatch            m_spriteBatch;
      private Fade                   m_fade;
      /// <summary>
      /// True only while a view callback runs or inside SecurePush. Push, Close, CloseAllAbove,
      /// Remove, GamePad and SYS_SetControllingPlayerNow do nothing while it is false.
      /// </summary>
      private bool                   m_bIViewMgrEnabled;
      /// <summary>
      /// Stops a second reconnect dialog from being pushed while one is already up.
      /// </summary>
      private bool                   m_bControllerNotConnected;
      /// <summary>
      /// Index of the next button expected in g_devModeSequence.
      /// </summary>
      private int                    m_devModeSequenceIdx;

      #endregion

      #region Property
      
      /// <summary>
      /// Includes records already marked for closing that the next fade-out has not removed yet.
      /// </summary>
      public int Count
      {
         get { return this.m_views.Count; }
      }
      
      #endregion
      
      #region Constructor / Destructor

      /// <summary>
      ///    Constructor of ViewMgr.
      /// </summary>
      /// <param name="baseServices">
      ///    Pefernece of the base shared data between games.
      /// </param>
      public ViewMgr(T baseServices)
      {
         this.m_baseServices = baseServices;
         // Pre-allocates every record so that Push never allocates one.
         for (int i = 0; i < this.m_viewCache.Length; i++)
         {
            this.m_viewCache[i] = new ViewRecord();
         }
         // int.MaxValue is the "no view" handle used throughout the class.
         this.m_hActiveView = int.MaxValue;
         this.m_hTargetView = int.MaxValue;
         this.m_state      = State.Idle;
         this.m_fade       = new Fade(this.m_baseServices.Device);
         this.m_spriteBatch = new SpriteBatch(this.m_baseServices.Device);
         // Needs m_baseServices first, because the new gamepad copies its key-repeat setting from
         // Config.
         this.SetDefaultGamepadMappings();
      }

      ~ViewMgr()
      {
         if (this.m_gamepad != null)
         {
            // Detaches from the gamepad event that SetDefaultGamepadMappings subscribed.
            this.m_gamepad.OnButtonStatusChanged -= this.OnButtonStatusChanged;
         }
      }
      
      #endregion

      #region Method

      private void OnButtonStatusChanged(VirtualButtons btn, bool bPressed)
      {
         // Input only reaches the active view in the Normal state, so presses during fades or
         // while the system guide is visible are dropped.
         if (!GuideEx.IsVisible && this.m_hActiveView != int.MaxValue && this.m_state == State.Normal)
         {
            this.SecureOnButtonStatusChanged(this.m_views.Get(this.m_hActiveView), btn, bPressed);
            
            // The developer sequence is checked after the view has handled the button, and only
            // under the same conditions.
            this.DevModeCheck(btn, bPressed);
         }
      }

      /// <summary>
      ///    Tick logic.
      /// </summary>
      /// <returns>
      ///    True if no tick timer reset is needed.
      /// </returns>
      public bool Update()
      {
         // Check asynchronous shared data
         if(this.m_gamepad             != null &&
            this.m_gamepad.ButtonRepeatEnabled != this.m_baseServices.Config.KeyRepeat)
         {
            // Config.KeyRepeat wins: a different value set through SYS_ButtonRepeat is overwritten
            // on the next tick.
            this.m_gamepad.ButtonRepeatEnabled = this.m_baseServices.Config.KeyRepeat;
         }
         if (this.m_inputMgr != null)
         {
            // Input is polled before the state machine advances.
            this.m_inputMgr.Scan();
         }

         //---------------------------
         // Update state
         //---------------------------
         if (this.m_hActiveView != int.MaxValue)
         {

            // rec is fetched once. If the FadeOut branch switches m_hActiveView, the SecureUpdate
            // at the end of this tick still goes to this record, and it returns early if the
            // record was disposed.
            ViewRecord    rec    = this.m_views.Get(this.m_hActiveView);
            // One Fade instance serves both the fade-in and the fade-out.
            IEffect       effect = this.m_fade;

            // Views below are updated first, and only while CurrentRenderMode lets them show
            // through. DoFadeInInit can force Solid for a fade, which keeps them from being
            // updated until the fade ends.
            switch (rec.CurrentRenderMode)
            {
               case ViewRenderMode.Transparent:
               case ViewRenderMode.TransparentSingleton:
                  this.UpdateViewsBelow(this.m_hActiveView);
                  break;
            }
            switch (this.m_state)
            {
               case State.Idle         : break;
               // The previous render mode is passed so that a view popped back into view can skip
               // its fade-in.
               case State.Prepare      : this.DoPrepareState(rec, this.m_bChangeWasPush, this.m_previousViewRenderMode, effect); break;
               case State.FadeInInit   : this.DoFadeInInit(rec, this.m_previousViewRenderMode, effect); break;
               case State.FadeIn       :
                  // effect.Update returning false means the fade has finished.
                  if (!effect.Update())
                  {
                     this.m_state = State.FadeInCompleted;
                  }
                  break;
               case State.FadeInCompleted:
                  // Undoes any override made by DoFadeInInit.
                  rec.CurrentRenderMode = rec.RenderMode;
                  // A push during the fade-in changed the target, so the new view fades out again
                  // without ever gaining focus.
                  if (this.m_hActiveView == this.m_hTargetView)
                  {
                     this.m_state = State.NormalInit;
                  }
                  else
                  {
                     this.m_state = State.FadeOutInit;
                  }
                  break;
               case State.NormalInit   :
                  // Focus true is sent here once per activation, and Focus false in NormalShutdown
                  // matches it.
                  this.SecureOnEvent(rec, ViewEvent.Focus, true);
                  this.m_state = State.Normal;
                  this.m_previousViewRenderMode = rec.RenderMode;
                  break;
               case State.Normal       :
                  // Close, Remove or a crash caught in a callback all leave the Open state, and
                  // that starts the shutdown.
                  if (rec.ViewState != ViewRecord.State.Open)
                  {
                     this.m_state = State.NormalShutdown;
                  }
                  break;
               case State.NormalShutdown:
                  this.SecureOnEvent(rec, ViewEvent.Focus, false);
                  this.m_state = State.FadeOutInit;
                  break;
               case State.FadeOutInit  :
                  // Can give the outgoing view the target's render mode before the fade type is
                  // chosen.
                  this.UpdateEffectOnFadeOut(this.m_hActiveView, rec);
                  this.m_previousViewRenderMode = rec.CurrentRenderMode;
                  // The last argument tells the effect whether the possibly borrowed mode is
                  // Solid.
                  effect.SetType(false, this.m_baseServices.Config.MenuTransitionSteps, rec.CurrentRenderMode == ViewRenderMode.Solid);
                  this.m_state = State.FadeOut;
                  break;
               case State.FadeOut      :
                  if (!effect.Update())
                  {
                     rec.CurrentRenderMode = rec.RenderMode;
                     this.m_state  = State.Prepare;
                     // Re-resolves the target, because it may itself have been closed during the
                     // fade.
                     this.m_hTargetView = this.LocateTargetView(this.m_hTargetView);
                     // Compared before CloseMarkedViews removes records, so the positions are
                     // those of the stack the user saw. No remaining target (int.MaxValue) counts
                     // as a pop.
                     this.m_bChangeWasPush = this.CompareZPosition(this.m_hActiveView, this.m_hTargetView) >= 0;
                     this.CloseMarkedViews();
                     // Becomes int.MaxValue when every view was closed. The state machine then
                     // stops and Draw clears to black.
                     this.m_hActiveView = this.m_hTargetView;
                  }
                  break;
            }
            this.SecureUpdate(rec);
         }

         //---------------------------
         // Update resident view
         //---------------------------
         this.UpdateResidentViews();

         // After a push, close or forced collection the caller is told to reset its tick timer,
         // and the controller check waits for the next tick.
         if (this.m_bTickTimerReset)
         {
            this.m_bTickTimerReset = false;
            return false;
         }

         //---------------------------
         // Controller Reconnection Check
         //---------------------------
         if (InputConfig.HasControllingPlayer &&
             this.m_baseServices.Config.MonitorControllers &&
             !this.m_gamepad.IsConnected && !this.m_bControllerNotConnected)
         {
            // Set before the push so that a pad that stays disconnected doesn't push a dialog on
            // every tick.
            this.m_bControllerNotConnected = true;
            // SecurePush is needed because Update runs outside any view callback, where plain Push
            // is ignored.
            this.SecurePush(new DlgReconnectController<T>(
               this.m_baseServices,
               this.m_gamepad,
               new DOnDialogResultReceiver0(this.OnControllerReconnected)));
         }
         return true;
      }

      /// <summary>
      ///    Rendering logic.
      /// </summary>
      public void Draw()
      {
         //---------------------------
         // Active view drawing
         //---------------------------
         if (this.m_hActiveView != int.MaxValue)
         {
            // Uses the declared RenderMode, unlike Update, so views below a transparent one are
            // drawn even while a fade treats it as Solid.
            ViewRecord rec = this.m_views.Get(this.m_hActiveView);
            switch (rec.RenderMode)
            {
               case ViewRenderMode.Transparent:
               case ViewRenderMode.TransparentSingleton:
                  this.DrawViewsBelow(this.m_hActiveView);
                  // The view fades together with the effect: a fade alpha of 0.25 gives a view
                  // alpha of 0.75. Only IViewEx views receive the alpha.
                  this.SecureDraw(rec, 1 - this.m_fade.Alpha);
                  // The fade is painted on top, but only in transition states; see DrawEffect.
                  this.DrawEffect();
                  break;

               case ViewRenderMode.Solid:
                  this.SecureDraw(rec);
                  this.DrawEffect();
                  break;
            }
         }
         else
         {
            // With no active view the screen is only cleared.
            this.m_baseServices.Device.Clear(Color.Black);
         }

         //--------------------------
         // On Developer Mode
         //--------------------------
         if (Config.IsDevMode)
         {
            // White at 20% opacity.
            Color       color      = new Color(1f, 1f, 1f, 0.2f);
            Viewport    viewport   = this.m_baseServices.Device.Viewport;
            SpriteBatch spriteBatch= this.m_baseServices.SpriteBatch;
            SpriteFont  fontSmall  = this.m_baseServices.UITexMgr.FontSmall;
            Vector2     vecFont    = fontSmall.MeasureString(g_strDevMode);
            
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            // Subtracts the measured text size so the text's right and bottom edges touch the
            // viewport corner.
            spriteBatch.DrawString(fontSmall, g_strDevMode, new Vector2(viewport.Width - vecFont.X, viewport.Height - vecFont.Y), color);
            spriteBatch.End();
         }

      }

      /// <summary>
      /// Not gated by m_bIViewMgrEnabled. Disposes every view whatever its mark (already disposed
      /// ones are skipped), then resets the stack, the pool counter and the state machine, so the
      /// next Push starts from Idle.
      /// </summary>
      public void CloseAll()
      {
         for (int i = 0; i < this.m_views.Count; i++)
         {
            this.SecureDispose(this.m_views.At(i));
         }
         this.m_views.Clear();
         // Every pooled record becomes free; their order in m_viewCache doesn't matter for reuse.
         this.m_viewCacheEntries     = 0;
         this.m_hActiveView          = int.MaxValue;
         this.m_hTargetView          = int.MaxValue;
         this.m_state                = State.Idle;
         this.m_previousViewRenderMode = ViewRenderMode.Solid;
         this.m_bChangeWasPush         = true;
      }
      
      /// <summary>
      /// Lets code outside view callbacks push. The earlier flag value is restored, so a call
      /// nested inside a callback keeps the flag raised.
      /// </summary>
      public void SecurePush(IView view)
      {
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         this.Push(view);
         this.m_bIViewMgrEnabled = bLocal;
      }

      public void Push(IView view)
      {
         if (this.m_bIViewMgrEnabled)
         {
            // Plain pushes use the Fade entry effect.
            this.Push(view, ViewEffect.Fade);
         }
      }

      /// <summary>
      ///    Push a new view.
      /// </summary>
      /// <param name="view">
      ///    View to push.
      /// </param>
      /// <param name="effect">
      ///    Entry effect for the view.
      /// </param>
      public void Push(IView view, ViewEffect effect)
      {
         // Does nothing outside view callbacks or SecurePush.
         if (this.m_bIViewMgrEnabled)
         {
            // A view already in the stack is not added twice, but the tick reset is still
            // requested.
            if (this.HandleOfView(view) == int.MaxValue)
            {
               // Takes the first free pooled record.
               ViewRecord rec = this.m_viewCache[this.m_viewCacheEntries];
               rec.Set(view, effect);
               this.m_viewCacheEntries++;
               this.m_hTargetView = this.m_views.Add(rec);

               // How the new target is reached depends on where the transition is. FadeIn and
               // FadeInCompleted aren't listed: the fade-in finishes, and FadeInCompleted then
               // sees the changed target.
               switch (this.m_state)
               {
                  case State.Idle         :
                  case State.Prepare      :
                  case State.FadeInInit   :
                     // Nothing has faded in yet, so the new top view simply replaces the active
                     // one.
                     this.m_state       = State.Prepare;
                     this.m_hActiveView = this.m_views.IndexToHandle(this.m_views.Count - 1);
                     break;
                  // A running fade-out picks up the new m_hTargetView when it finishes.
                  case State.FadeOutInit  :
                  case State.FadeOut      :
                     break;
                  case State.NormalInit   :
                  case State.Normal       :
                     // The focused view goes through NormalShutdown so that it loses focus before
                     // the fade-out.
                     this.m_state = State.NormalShutdown;
                     break;
                  case State.NormalShutdown:
                     // Focus is already being dropped; go straight to the fade-out.
                     this.m_state = State.FadeOutInit;
                     break;
               }


            }
            this.m_bTickTimerReset = true;
         }
      }

      /// <summary>
      /// Calls OnClose right away but only marks the record; disposal happens at the next fade-out
      /// in CloseMarkedViews. Views that aren't Open are left alone.
      /// </summary>
      public void Close(IView view)
      {
         if (this.m_bIViewMgrEnabled)
         {
            int hView = this.HandleOfView(view);
            if (hView != int.MaxValue)
            {
               ViewRecord rec = this.m_views.Get(hView);
               if (rec.ViewState == ViewRecord.State.Open)
               {
                  this.SecureOnClose(rec);
                  // Set after OnClose. If OnClose threw under secure calling, the CrashClosed mark
                  // is replaced by Close here, so the view is still disposed.
                  rec.ViewState = ViewRecord.State.Close;
               }
            }
         }
      }

      /// <summary>
      /// Marks every open view above the given one for closing without calling their OnClose; the
      /// given view itself stays open.
      /// </summary>
      public void CloseAllAbove(IView view)
      {
         if(this.m_bIViewMgrEnabled)
         {
            int hView = this.HandleOfView(view);
            if(hView != int.MaxValue)
            {
               for(int i = this.m_views.HandleToIndex(hView) + 1; i < this.m_views.Count; ++i)
               {
                  ViewRecord rec = this.m_views.At(i);
                  if(rec.ViewState == ViewRecord.State.Open)
                  {
                     rec.ViewState = ViewRecord.State.Close;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Works outside callbacks too, unlike the mutators.
      /// </summary>
      public bool Exists(IView view)
      {
         return this.HandleOfView(view) != int.MaxValue;
      }

      /// <summary>
      /// Marks the record whatever its state. At the next fade-out it leaves the stack without
      /// Dispose being called on the view.
      /// </summary>
      public void Remove(IView view)
      {
         if (this.m_bIViewMgrEnabled)
         {
            int hView = this.HandleOfView(view);
            if (hView != int.MaxValue)
            {
               ViewRecord rec = this.m_views.Get(hView);
               rec.ViewState = ViewRecord.State.Remove;
            }
         }
      }
      
      public IVirtualGamepad GamePad
      {
         // Returns null outside view callbacks.
         get { return this.m_bIViewMgrEnabled ? this.m_gamepad: null; }
      }

      public bool SYS_ButtonRepeat
      {
         // Reports true when no gamepad exists.
         get { return this.m_gamepad == null ? true : this.m_gamepad.ButtonRepeatEnabled; }
         set { if (this.m_gamepad != null) { this.m_gamepad.ButtonRepeatEnabled = value; } }
      }

      /// <summary>
      /// true makes the gamepad pick the controlling player now and records it in InputConfig.
      /// false rebuilds the mappings for all four pads and clears the controlling player.
      /// </summary>
      public void SYS_SetControllingPlayerNow(bool bInControl)
      {
         if (this.m_bIViewMgrEnabled && this.m_gamepad != null)
         {
            if (bInControl)
            {
               PlayerIndex controllingPlayer = this.m_gamepad.SYS_SetControllingPlayerNow();
               InputConfig.SYS_SetControllingPlayer(controllingPlayer);
            }
            else
            {
               this.SetDefaultGamepadMappings();
               InputConfig.SYS_ClearControllingPlayer();
            }
         }
      }
      #endregion

      #region Private method

      /// <returns>
      ///    Handle to target view. int.MaxValue if all views are closed.
      /// </returns>
      private int LocateTargetView(int hTargetView)
      {
         // Keeps the requested target while it is still open.
         if (this.m_views.IsValidHandle(hTargetView) && this.m_views.Get(hTargetView).ViewState == ViewRecord.State.Open)
         {
            return hTargetView;
         }
         // Otherwise falls back to the topmost open view: for a stack [A open, B closed, C
         // removed] with target C, A's handle comes back.
         for (int i = this.m_views.Count - 1; i >= 0; i--)
         {
            ViewRecord rec = this.m_views.At(i);
            if (rec.ViewState == ViewRecord.State.Open)
            {
               return this.m_views.IndexToHandle(i);
            }
         }
         return int.MaxValue;
      }

      /// <summary>
      /// When the next view sits at or above the outgoing one (a push), the outgoing view fades out
      /// with the incoming view's declared mode. A Solid view covered by a Transparent dialog
      /// therefore fades out as Transparent.
      /// </summary>
      private void UpdateEffectOnFadeOut(int hCurrent, ViewRecord rec)
      {
         int iCurrent = this.m_views.HandleToIndex(hCurrent);
         int hTarget = this.LocateTargetView(this.m_hTargetView);
         if (hTarget != int.MaxValue)
         {
            int iTarget = this.m_views.HandleToIndex(hTarget);
            if (iTarget >= iCurrent)
            {
               rec.CurrentRenderMode = this.m_views.Get(hTarget).RenderMode;
            }
         }
      }
      
      /// <summary>
      ///    Compare the z-position of two view.
      /// </summary>
      /// <param name="h1">
      ///    Handle to first view.
      /// </param>
      /// <param name="h2">
      ///    Handle to second view.
      /// </param>
      /// <returns>
      ///    -1 if second view is on top of first view.
      ///    +1 if first view is on top of second view.
      ///     0 if they've a same z-position.
      /// </returns>
      private int CompareZPosition(int h1, int h2)
      {
         // Returns the index difference rather than ±1: indices 1 and 3 give 2, so callers should
         // read only the sign. A missing first handle counts as below and a missing second as
         // above.
         if (h1 == h2) { return 0; }
         if (h1 == int.MaxValue) { return 1; }
         if (h2 == int.MaxValue) { return -1; }
         int i1 = this.m_views.HandleToIndex(h1);
         int i2 = this.m_views.HandleToIndex(h2);
         return i2 - i1;
      }

      private void DoFadeInInit(
         ViewRecord     rec,
         ViewRenderMode previousRenderMode,
         IEffect        effect)
      {

         // A non-solid view that enters right after a solid one fades in as Solid. FadeInCompleted
         // restores the declared mode afterward.
         if (rec.RenderMode != ViewRenderMode.Solid &&
            previousRenderMode == ViewRenderMode.Solid)
         {
            rec.CurrentRenderMode = ViewRenderMode.Solid;
         }
         effect.SetType(true, this.m_baseServices.Config.MenuTransitionSteps, rec.CurrentRenderMode == ViewRenderMode.Solid);
         this.m_state = State.FadeIn;
      }

      
      /// <param name="bPush">
      ///    True if last change is push.
      /// </param>
      private void DoPrepareState(
         ViewRecord     rec,
         bool           bPush,
         ViewRenderMode previousRenderMode,
         IEffect        effect)
      {
         // The fade-in is skipped only when popping back to a solid view from a non-solid one.
         // Example: stack [Solid A, Transparent B]; closing B gives CompareZPosition(B, A) = -1 (a
         // pop) and a previous mode of Transparent. A then goes straight to FadeInCompleted,
         // because it was already drawn underneath.
         if (bPush || rec.RenderMode != ViewRenderMode.Solid || this.m_previousViewRenderMode == ViewRenderMode.Solid)
         {
            this.m_state = State.FadeInInit;
         }
         else
         {
            this.m_state = State.FadeInCompleted;
         }
      }

      private void DrawEffect()
      {
         // The fade overlay is drawn only in the transition states listed here.
         switch (this.m_state)
         {
            case State.Prepare         :
            case State.FadeInInit      : 
            case State.FadeIn          :
            case State.FadeOutInit     :
            case State.FadeOut         :
               this.m_fade.Draw();
               break;
         }
      }

      /// <summary>
      /// Walks down from the view below hView. A Solid view stops the walk. A Transparent view
      /// first recurses further down and is then updated. A TransparentSingleton recurses but is
      /// not updated itself.
      /// </summary>
      private void UpdateViewsBelow(int hView)
      {
         int index = this.m_views.HandleToIndex(hView);
         if (index > 0)
         {
            index--;
            hView = this.m_views.IndexToHandle(index);
            ViewRecord rec = this.m_views.Get(hView);
            switch (rec.RenderMode)
            {
               case ViewRenderMode.Solid                 : this.SecureUpdate(rec); break;
               case ViewRenderMode.Transparent           : this.UpdateViewsBelow(hView); this.SecureUpdate(rec); break;
               case ViewRenderMode.TransparentSingleton  : this.UpdateViewsBelow(hView); break;
               default                                   : break;
            }
         }
      }

      /// <summary>
      /// Same walk as UpdateViewsBelow. For [Solid A, Transparent B, TransparentSingleton C, active
      /// D], drawing below D paints A, then B, and skips C, so a singleton shows only while it is
      /// on top.
      /// </summary>
      private void DrawViewsBelow(int hView)
      {
         int index = this.m_views.HandleToIndex(hView);
         if (index > 0)
         {
            index--;
            hView = this.m_views.IndexToHandle(index);
            ViewRecord rec = this.m_views.Get(hView);
            switch (rec.RenderMode)
            {
               case ViewRenderMode.Solid                 : this.SecureDraw(rec); break;
               case ViewRenderMode.Transparent           : this.DrawViewsBelow(hView); this.SecureDraw(rec); break;
               case ViewRenderMode.TransparentSingleton  : this.DrawViewsBelow(hView); break;
               default                                   : break;
            }
         }
         else
         {
            // Only reaching the bottom clears the screen; a Solid view ends the walk without
            // clearing.
            this.m_baseServices.Device.Clear(Color.Black);
         }
      }

      private void CloseMarkedViews()
      {
         // Walks from the top down so that RemoveAt doesn't shift entries that haven't been
         // visited yet.
         for (int idx = this.m_views.Count; --idx >= 0; )
         {
            ViewRecord rec = this.m_views.At(idx);
            if (rec.ViewState != ViewRecord.State.Open)
            {
               this.CloseView(idx);
               if(rec.ViewState == ViewRecord.State.CrashClosed)
               {
                  // A full collection follows each crashed view's removal.
                  this.ForceGarbageCollection();
               }
            }
         }
         this.m_bTickTimerReset = true;
      }

      private void CloseView(int idx)
      {
         ViewRecord rec = this.m_views.At(idx);
         // Only Close records are disposed; Remove and CrashClosed records leave the stack without
         // Dispose.
         if (rec.ViewState == ViewRecord.State.Close)
         {
            this.SecureDispose(rec);
         }
         this.m_views.RemoveAt(idx);
         // Returns the record to the pool for the next Push.
         this.ReleaseCachedRecord(rec);
         this.m_bTickTimerReset = true;
      }

      private int HandleOfView(IView view)
      {
         // Searches from the top down, comparing references; int.MaxValue means the view is not in
         // the stack.
         for (int i = this.m_views.Count - 1; i >= 0; i--)
         {
            if (this.m_views.At(i).View == view)
            {
               return this.m_views.IndexToHandle(i);
            }
         }
         return int.MaxValue;
      }


      /// <summary>
      /// Swaps the released record with the last in-use one: with 3 entries [A, B, C], releasing A
      /// leaves 2 entries and the order [C, B, A], so the in-use records stay packed at the front.
      /// </summary>
      private void ReleaseCachedRecord(ViewRecord rec)
      {
         int idx = this.LastIndexOfCachedRecord(rec);
         this.m_viewCacheEntries--;
         this.m_viewCache[idx] = this.m_viewCache[this.m_viewCacheEntries];
         this.m_viewCache[this.m_viewCacheEntries] = rec;
      }

      private int LastIndexOfCachedRecord(ViewRecord rec)
      {
         for (int i = this.m_viewCache.Length - 1; i >= 0; i--)
         {
            if (this.m_viewCache[i] == rec)
            {
               return i;
            }
         }
         return -1;
      }
      
      /// <summary>
      /// Only marks the record. The Normal state check and the next fade-out do the rest.
      /// </summary>
      private void CloseDueToCrash(IView view)
      {
         int handle = this.HandleOfView(view);
         if (handle != int.MaxValue)
         {
            this.m_views.Get(handle).ViewState = ViewRecord.State.CrashClosed;
         }
      }

      /// <summary>
      /// Collects and then waits for finalizers; the tick reset is requested as well.
      /// </summary>
      private void ForceGarbageCollection()
      {
         System.GC.Collect();
         System.GC.WaitForPendingFinalizers();
         this.m_bTickTimerReset = true;
      }

      /// <summary>
      /// Every IViewEx view in the stack that reports IsResident gets ResidentUpdate on every tick,
      /// whatever its position or the transition state.
      /// </summary>
      private void UpdateResidentViews()
      {
         {
            ViewRecord rec;
            for (int i = 0; i < this.m_views.Count; i++)
            {
               rec = this.m_views.At(i);
               if ((rec.View is IViewEx) && this.SecureIsResident(rec))
               {
                  this.SecureResidentUpdate(rec);
               }
            }
         }
      }
      

      /// <summary>
      /// All Secure* wrappers share one pattern: skip disposed records, allow manager calls for the
      /// duration, and restore the earlier flag so nested callbacks work. With USE_SECURE_CALLING
      /// an exception marks the view CrashClosed; otherwise it propagates to the caller.
      /// </summary>
      private void SecureOnButtonStatusChanged(ViewRecord rec, VirtualButtons btn, bool bPressed)
      {
         if (rec.ViewState == ViewRecord.State.Disposed) return;
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         if (this.USE_SECURE_CALLING)
         {
            try { rec.View.OnButtonStatusChanged(this, btn, bPressed); }
            catch (Exception) { this.CloseDueToCrash(rec.View); }
         }
         else
         {
            rec.View.OnButtonStatusChanged(this, btn, bPressed);
         }
         this.m_bIViewMgrEnabled = bLocal;
      }

      private void SecureOnEvent(ViewRecord rec, ViewEvent viewEvent, bool b)
      {
         if (rec.ViewState == ViewRecord.State.Disposed) return;
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         if (this.USE_SECURE_CALLING)
         {
            try { rec.View.OnEvent(viewEvent, b); }
            catch(Exception) { this.CloseDueToCrash(rec.View); }
         }
         else
         {
            rec.View.OnEvent(viewEvent, b);
         }
         this.m_bIViewMgrEnabled = bLocal;
      }

      private void SecureOnClose(ViewRecord rec)
      {
         if (rec.ViewState == ViewRecord.State.Disposed) return;
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         if (this.USE_SECURE_CALLING)
         {
            try { rec.View.OnClose(this); }
            catch(Exception) { this.CloseDueToCrash(rec.View); }
         }
         else
         {
            rec.View.OnClose(this);
         }
         this.m_bIViewMgrEnabled = bLocal;
      }

      private void SecureUpdate(ViewRecord rec)
      {
         if (rec.ViewState == ViewRecord.State.Disposed) return;
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         if (this.USE_SECURE_CALLING)
         {
            try { rec.View.Update(this); }
            catch(Exception) { this.CloseDueToCrash(rec.View); }
         }
         else
         {
            rec.View.Update(this);
         }
         this.m_bIViewMgrEnabled = bLocal;
      }

      private void SecureDraw(ViewRecord rec)
      {
         if (rec.ViewState == ViewRecord.State.Disposed) return;
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         if (this.USE_SECURE_CALLING)
         {
            try { rec.View.Draw(); }
            catch(Exception) { this.CloseDueToCrash(rec.View); }
         }
         else
         {
            rec.View.Draw();
         }
         this.m_bIViewMgrEnabled = bLocal;
      }

      /// <summary>
      /// IViewEx views get the alpha set before drawing; other views are drawn plainly.
      /// </summary>
      private void SecureDraw(ViewRecord rec, float alpha)
      {
         if (rec.ViewState == ViewRecord.State.Disposed) return;
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         if (this.USE_SECURE_CALLING)
         {
            try
            {
               if (rec.View is IViewEx)
               { var v = (IViewEx)rec.View; v.ViewAlpha = alpha; v.Draw(); }
               else
               { rec.View.Draw(); }
            }
            catch(Exception) { this.CloseDueToCrash(rec.View); }
         }
         else
         {
            if (rec.View is IViewEx)
            { var v = (IViewEx)rec.View; v.ViewAlpha = alpha; v.Draw(); }
            else
            { rec.View.Draw(); }
         }
         this.m_bIViewMgrEnabled = bLocal;
      }

      private void SecureDispose(ViewRecord rec)
      {
         if (rec.ViewState == ViewRecord.State.Disposed) return;
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         // Marked Disposed before Dispose runs, so a re-entrant or repeated call can't dispose the
         // view twice. Exceptions are swallowed rather than marking the view crashed.
         rec.ViewState = ViewRecord.State.Disposed;
         if (this.USE_SECURE_CALLING)
         {
            try { rec.View.Dispose(); }
            catch(Exception) { }
         }
         else
         {
            rec.View.Dispose();
         }
         this.m_bIViewMgrEnabled = bLocal;
      }

      private bool SecureIsResident(ViewRecord rec)
      {
         // A disposed record, or an exception under secure calling, counts as not resident.
         if (rec.ViewState == ViewRecord.State.Disposed) return false;
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         bool result = false;
         if(this.USE_SECURE_CALLING)
         {
            try { result = ((IViewEx)rec.View).IsResident; }
            catch(Exception) { }
         }
         else
         {
            result = ((IViewEx)rec.View).IsResident;
         }
         this.m_bIViewMgrEnabled = bLocal;
         return result;
      }
      

      /// <summary>
      /// Runs from the constructor and whenever the controlling player is released.
      /// </summary>
      private void SetDefaultGamepadMappings()
      {
         //-------------------------------
         // Dispose controller
         //-------------------------------
         if (this.m_gamepad != null)
         {
            this.m_gamepad.OnButtonStatusChanged -= this.OnButtonStatusChanged;
            this.m_gamepad = null;
         }
         this.m_inputMgr = null;

         // A full collection runs after the old references are dropped and before the replacements
         // are created.
         this.ForceGarbageCollection();
         this.m_inputMgr = new InputEventManager();
         this.m_gamepad = new VirtualGamepad(this.m_inputMgr);
         this.m_gamepad.ButtonRepeatEnabled  = this.m_baseServices.Config.KeyRepeat;
         // The handler forwards presses to the active view; the finalizer removes it again.
         this.m_gamepad.OnButtonStatusChanged+= this.OnButtonStatusChanged;

         //-------------------------------
         // Add gamepad mapping
         //-------------------------------
         this.m_gamepad.AddMapping(PlayerIndex.One);
         this.m_gamepad.AddMapping(PlayerIndex.Two);
         this.m_gamepad.AddMapping(PlayerIndex.Three);
         this.m_gamepad.AddMapping(PlayerIndex.Four);

         // Keybind LE
         this.m_gamepad.AddMapping(Keys.Left, VirtualButtons.BtnLeft);
         // F, H and P produce BtnDebug2, BtnDebug3 and BtnStart, so the developer sequence can be
         // typed on a keyboard as F F F F H H P.
         this.m_gamepad.AddMapping(Keys.Right, VirtualButtons.BtnRight);
         this.m_gamepad.AddMapping(Keys.Up, VirtualButtons.BtnUp);
         this.m_gamepad.AddMapping(Keys.Down, VirtualButtons.BtnDown);
         this.m_gamepad.AddMapping(Keys.J, VirtualButtons.BtnDPadLeft);
         this.m_gamepad.AddMapping(Keys.L, VirtualButtons.BtnDPadRight);
         this.m_gamepad.AddMapping(Keys.I, VirtualButtons.BtnDPadUp);
         this.m_gamepad.AddMapping(Keys.K, VirtualButtons.BtnDPadDown);
         this.m_gamepad.AddMapping(Keys.Space, VirtualButtons.BtnA);
         this.m_gamepad.AddMapping(Keys.Enter, VirtualButtons.BtnA);
         this.m_gamepad.AddMapping(Keys.Y, VirtualButtons.BtnR1);
         this.m_gamepad.AddMapping(Keys.X, VirtualButtons.BtnL1);
         this.m_gamepad.AddMapping(Keys.A, VirtualButtons.BtnA);
         this.m_gamepad.AddMapping(Keys.B, VirtualButtons.BtnR2);
         this.m_gamepad.AddMapping(Keys.Escape, VirtualButtons.BtnBack);
         this.m_gamepad.AddMapping(Keys.Space, VirtualButtons.BtnY);
         this.m_gamepad.AddMapping(Keys.X, VirtualButtons.BtnL1);
         this.m_gamepad.AddMapping(Keys.Y, VirtualButtons.BtnR1);
         this.m_gamepad.AddMapping(Keys.T, VirtualButtons.BtnLThumb);
         this.m_gamepad.AddMapping(Keys.G, VirtualButtons.BtnDebug1);
         this.m_gamepad.AddMapping(Keys.F, VirtualButtons.BtnDebug2);
         this.m_gamepad.AddMapping(Keys.H, VirtualButtons.BtnDebug3);
         this.m_gamepad.AddMapping(Keys.Q, VirtualButtons.BtnRThumb);
         this.m_gamepad.AddMapping(Keys.E, VirtualButtons.BtnDebugWheel);
         this.m_gamepad.AddMapping(Keys.O, VirtualButtons.BtnDebug4);
         this.m_gamepad.AddMapping(Keys.P, VirtualButtons.BtnStart);
         this.m_gamepad.AddMapping(Keys.N, VirtualButtons.BtnDebug6);
         this.m_gamepad.AddMapping(Keys.M, VirtualButtons.BtnDebug7);
      }
      
      /// <summary>
      /// Exceptions from ResidentUpdate are swallowed, and the view stays open.
      /// </summary>
      private void SecureResidentUpdate(ViewRecord rec)
      {
         if(rec.ViewState == ViewRecord.State.Disposed) return;
         bool bLocal = this.m_bIViewMgrEnabled;
         this.m_bIViewMgrEnabled = true;
         if(this.USE_SECURE_CALLING)
         {
            try { ((IViewEx)rec.View).ResidentUpdate(this); }
            catch(Exception) { }
         }
         else
         {
            ((IViewEx)rec.View).ResidentUpdate(this);
         }
         this.m_bIViewMgrEnabled = bLocal;
      }

      private void OnControllerReconnected()
      {
         // Lets a later disconnect push another reconnect dialog.
         this.m_bControllerNotConnected = false;
      }

      private void DevModeCheck(VirtualButtons btn, bool bPressed)
      {
         // Only presses count; releases neither advance nor reset the sequence.
         if (!bPressed) return;

         // For a player who is not a developer, any press turns developer mode off.
         if (Libs.Util.Dev.IsValidDeveloper(InputConfig.LastControllingPlayer))
         {
            // A wrong button restarts the sequence without being counted as its first step: five F
            // presses end at index 0, because the fifth is compared against BtnDebug3.
            if (btn != g_devModeSequence[this.m_devModeSequenceIdx])
            {
               this.m_devModeSequenceIdx = 0;
               return;
            }

            this.m_devModeSequenceIdx++;
            if (this.m_devModeSequenceIdx >= g_devModeSequence.Length)
            {
               this.m_devModeSequenceIdx = 0;
               // The completed sequence toggles developer mode and starts over.
               Config.SYS_DevMode = !Config.IsDevMode;
            }
         }
         else
         {
            Config.SYS_DevMode = false;
         }
      }
      #endregion
   }
}
