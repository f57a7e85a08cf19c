/*
 * Holds an ordered list of cutscene events and chains them together. Each event's start, end and
 * interrupt notifications are routed back to this sheet, which then plays the next event or
 * records that the sequence is over. StartCuesheetAtEvent marks the final event as last and plays
 * the chosen one. UpdateCueSheet then updates every event each frame and returns the finished
 * flag. The draw overloads forward to every event, using either SpriteFonts or SpringFonts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using SEngine.Rendering;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine.Input;

namespace PixelCharacter.Cutscenes
{
    public class CutsceneCueSheet
    {
        /// <summary>
        /// Events in play order; each one added through a constructor or through AddEvent gets this
        /// sheet's three callbacks attached.
        /// </summary>
        private List<BaseEvent> events;

        /// <summary>
        /// Set when the last event ends and never reset, so the sheet reports finished from then
        /// on.
        /// </summary>
        private bool cuesheetEnded = false;

        /// <summary>
        /// Subscribes to each supplied event and copies it into a new list, so later changes to the
        /// caller's list do not affect the sheet.
        /// </summary>
        public CutsceneCueSheet(List<BaseEvent> _events) {
            events = new List<BaseEvent>();
            foreach(BaseEvent be in _events) {
                be.eventStartHandler += new EventDelegates.OnEventStarted(EventStartedCallback);
                be.eventEndHandler += new EventDelegates.OnEventEnded(EventEndedCallback);
                be.eventInterruptHandler += new EventDelegates.OnEventInterrupted(EventInterruptedCallback);
                events.Add(be);
            }
        }

        public CutsceneCueSheet() {
            events = new List<BaseEvent>();
        }

        public void AddEvent(BaseEvent _newEvent) {
            _newEvent.eventStartHandler += new EventDelegates.OnEventStarted(EventStartedCallback);
            _newEvent.eventEndHandler += new EventDelegates.OnEventEnded(EventEndedCallback);
            _newEvent.eventInterruptHandler += new EventDelegates.OnEventInterrupted(EventInterruptedCallback);
            events.Add(_newEvent);

        }

        public void EventStartedCallback(BaseEvent _event) {
        }

        /// <summary>
        /// The next event is the first in list order whose startEvent flag is false; if none
        /// matches, First throws InvalidOperationException. An event flagged eventInterrupted does
        /// not advance the sheet here, because EventInterruptedCallback handles that path.
        /// </summary>
        public void EventEndedCallback(BaseEvent _event) {
            if (_event.eventData.isLastEvent)
            {
                cuesheetEnded = true;
                return;
            }

            if (!_event.eventData.eventInterrupted)
            {
                events.First(BaseEvent => !BaseEvent.eventData.startEvent).PlayEvent();
            }
        }

        /// <summary>
        /// Moves on to the next unstarted event, using the same First lookup, unless the
        /// interrupted event is the last one; unlike the end callback, it never sets cuesheetEnded.
        /// </summary>
        public void EventInterruptedCallback(BaseEvent _event) {
            if (!_event.eventData.isLastEvent) {
                events.First(BaseEvent => !BaseEvent.eventData.startEvent).PlayEvent();
            } 
        }

        public List<BaseEvent> EventList {
            get { return events; }
        }

        /// <summary>
        /// Indices at or past Count are ignored, which includes any index on an empty list;
        /// negative indices throw. The final event is marked last at this moment, so events added
        /// afterwards are not marked. Example: with three events, StartCuesheetAtEvent(1) marks
        /// events[2] as last and plays events[1].
        /// </summary>
        public void StartCuesheetAtEvent(int _eventIndex) {
            if (_eventIndex >= events.Count) {
                return;
            }
            this.events[this.events.Count - 1].SetAsLastEvent();
            this.events[_eventIndex].PlayEvent();
        }

        /// <summary>
        /// Updates every event in the queue in order.
        /// Returns true if the cutscene should end.
        /// </summary>
        public bool UpdateCueSheet(float DeltaTime, TouchInput touchInput) {

            // The loop does not check which event is playing, so every event's UpdateEvent runs
            // every frame, in list order.
            for (int i = 0; i < events.Count; i++) {
                events[i].UpdateEvent(DeltaTime, touchInput);
            }

            return cuesheetEnded;
        }

        public void DrawCueSheet(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset) {
            DrawCueSheet(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, gameFont, offset, null);
        }

		public void DrawCueSheet(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpringFont springFont, Vector2 offset)
		{
            DrawCueSheet(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, null, offset, springFont);
		}

        /// <summary>
        /// gameFont is checked first, so springFont is used only when gameFont is null; when both
        /// are null nothing is drawn.
        /// </summary>
        void DrawCueSheet(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset, SpringFont springFont = null) {
            if (gameFont != null) {
                foreach (BaseEvent be in events) {
                    be.DrawEvent(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, gameFont, offset);
                }
            } else if(springFont != null) {
                foreach (BaseEvent be in events)
                {
                    be.DrawEvent(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, springFont, offset);
                }
            }
        }

        public void DrawCueSheet(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset) {
            DrawCueSheet(spriteBatchList, textureList, spriteFontList, offset, null);
        }

        public void DrawCueSheet(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpringFont> springFontList, Vector2 offset) {
            DrawCueSheet(spriteBatchList, textureList, null, offset, springFontList);
        }

        /// <summary>
        /// List-based counterpart with the same font precedence; each event receives the full lists
        /// to pick its own resources from.
        /// </summary>
        void DrawCueSheet(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset, List<SpringFont> springFontList = null) {
            if (spriteFontList != null) {
                foreach (BaseEvent be in events) {
                    be.DrawEvent(spriteBatchList, textureList, spriteFontList, offset);
                }
            } else if(springFontList != null) {
                foreach (BaseEvent be in events)
                {
                    be.DrawEvent(spriteBatchList, textureList, springFontList, offset);
                }
            }
        }
	}

    class CutSceneData
    {
    }
}
