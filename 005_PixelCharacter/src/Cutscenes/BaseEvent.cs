/*
 * Defines the shared life cycle of a cutscene event. PlayEvent marks the event started,
 * InterruptEvent marks it skipped and EndEvent marks it finished, and each then calls its optional
 * delegate with the event itself. EventPlayData holds those flags, plus the timer that UpdateEvent
 * uses to interrupt on its own. Subclasses override UpdateEvent and the DrawEvent overloads.
 * EndEvent clears all three handlers, so none of them runs after the event ends unless it is
 * assigned again.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using SEngine.Input;

namespace PixelCharacter.Cutscenes
{
	public class EventPlayData
	{
		public bool canInterrupt;
		public bool startEvent;
		public bool eventFinished;
		public bool eventInterrupted;
		public bool isLastEvent;

		/// <summary>
		/// Running sum of the DeltaTime values UpdateEvent has seen while a timed interrupt was
		/// still possible.
		/// </summary>
		public float interruptTimer;
		/// <summary>
		/// A value of -1 turns off the timed interrupt. Left at its default of 0, the first update
		/// with a positive DeltaTime already exceeds it.
		/// </summary>
		public float interruptDelay;
		public readonly float skipMultiplier = 5f;
		public EventPlayData()
		{
		}
	}

	public abstract class BaseEvent : IDisposable
	{
		public byte spriteBatchToUse, textureToUse, fontToUse;

		public EventDelegates.OnEventStarted eventStartHandler;
		public EventDelegates.OnEventEnded eventEndHandler;
		public EventDelegates.OnEventInterrupted eventInterruptHandler;

		public EventPlayData eventData = new EventPlayData();

		public BaseEvent()
		{
			eventData = new EventPlayData();
		}

		public void SetRenderData(byte spriteBatchIndex, byte textureIndex, byte spriteFontIndex)
		{
			spriteBatchToUse = spriteBatchIndex;
			textureToUse = textureIndex;
			fontToUse = spriteFontIndex;
		}

		public virtual void PlayEvent()
		{
			eventData.startEvent = true;

			if (eventStartHandler != null) {
				eventStartHandler (this);
			}
		}

		public virtual void InterruptEvent()
		{
			eventData.eventInterrupted = true;
			if (eventInterruptHandler != null) {
				eventInterruptHandler (this);
			}
		}

		/// <summary>
		/// The end handler is raised before Dispose, because Dispose nulls all three handlers.
		/// </summary>
		public virtual void EndEvent()
		{
			eventData.eventFinished = true;
			if (eventEndHandler != null) {
				eventEndHandler (this);
			}
			Dispose ();
		}

		public virtual void SetAsLastEvent()
		{
			eventData.isLastEvent = true;
		}

		public void Dispose()
		{
			eventStartHandler = null;
			eventEndHandler = null;
			eventInterruptHandler = null;
		}

		/// <summary>
		/// Time is counted only while the event is started, not finished, interruptible and not yet
		/// interrupted. Once the sum passes the delay, the interrupted flag stops the counting, so
		/// the event interrupts only once. Example: with a delay of 2 and steps of 0.5, the sum
		/// goes 0.5, 1, 1.5, 2, 2.5, so the interrupt comes on the fifth update.
		/// </summary>
		public virtual void UpdateEvent(float DeltaTime, TouchInput touchInput)
		{
			if (eventData.interruptDelay != -1) {
				if (eventData.startEvent && !eventData.eventFinished && eventData.canInterrupt && !eventData.eventInterrupted) {
					eventData.interruptTimer += DeltaTime;
					if (eventData.interruptTimer > eventData.interruptDelay) {
						InterruptEvent ();
					}
				}
			}
		}

		/// <summary>
		/// Empty draw hooks in four shapes; a subclass overrides the ones its callers use.
		/// </summary>
		public virtual void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset)
		{
		}

		public virtual void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
		{
		}

		public virtual void DrawEvent(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SEngine.SpringFont gameFont, Vector2 offset)
		{
		}

		public virtual void DrawEvent(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SEngine.SpringFont> spriteFontList, Vector2 offset)
		{
		}
	}
}
