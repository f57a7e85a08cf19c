/*
 * Builds characters and outfits from a skeleton tree and costume data. Each random builder picks a
 * root piece for the start type, then RecursivelyGetRandomChildPieces walks the skeleton depth
 * first and appends one piece per filled child slot. The list therefore starts with the root, and
 * each piece's descendants follow it before its next sibling. The pieces are then stored in a
 * CharacterProfile or converted with ConvertToPieceBaseData into an array for a Character or
 * ComponentCharacter. GetDefaultOutfit does the same walk but takes each node's defaultPieceIndex
 * piece instead of a random one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using PixelCharacter.Costumes;
using PixelCharacter.Speech;
using SEngine.Rendering;

namespace PixelCharacter
{
    public class CharacterGenerator
    {
        /// <summary>
        /// Converts a profile into piece data and wraps it in a Character; the 1x1 bounds rectangle
        /// and the 25f, 1 and 5 arguments are fixed here for every character built this way.
        /// </summary>
        public static Character GetCharacter(
			System.Random rnd,
			SkeletonData skelly,
			CostumeData costumes,
			CharacterProfile profile,
			float _scale,
			bool _useWorldOffsetDraw,
			float _animationFrameRate = 0.08f) {
			List<CharacterPiecesBaseData> listToPopulate = profile.AsCharacterPieceBaseData (
				skelly,
				costumes);

            return new Character (
                new Microsoft.Xna.Framework.Rectangle (1, 1, 1, 1),
                rnd,
                _scale,
                25f,
				1,
				_useWorldOffsetDraw,
				5,
				_animationFrameRate,
				listToPopulate.ToArray ());
        }

		/// <summary>
		/// Same as GetCharacter, but builds a ComponentCharacter from the identical arguments.
		/// </summary>
		public static ComponentCharacter GetComponentCharacter(
			System.Random rnd,
			SkeletonData skelly,
			CostumeData costumes,
			CharacterProfile profile,
			float _scale,
			bool _useWorldOffsetDraw,
			float _animationFrameRate = 0.08f) {
			List<CharacterPiecesBaseData> listToPopulate = profile.AsCharacterPieceBaseData (
				skelly,
				costumes);

			return new ComponentCharacter (
				new Microsoft.Xna.Framework.Rectangle (1, 1, 1, 1),
				rnd,
				_scale,
				25f,
				1,
				_useWorldOffsetDraw,
				5,
				_animationFrameRate,
				listToPopulate.ToArray ());
		}

		/// <summary>
		/// Produces only the choice of pieces, not a drawable character, so the result can be
		/// stored with CharacterProfileSaveLoad and turned into a character by GetCharacter.
		/// </summary>
		public static CharacterProfile GetFullRandomCharacterProfile(
			System.Random rnd,
			CostumeData _costumeData,
			SkeletonData _skeletonData,
			string _startPiece)
		{
			CharacterProfile newProfile = new CharacterProfile ();

			// The root is random too, and it must go into the list first because the recursion
			// below only appends children.
			CostumePiece piece = _costumeData.GetRandomPiece (rnd, _startPiece);
			List<CostumePiece> addedPieces = new List<CostumePiece> ();
			addedPieces.Add (piece);
			RecursivelyGetRandomChildPieces (rnd,
				_costumeData,
				_skeletonData,
				piece,
				ref addedPieces);

			foreach (CostumePiece cp in addedPieces) {
				newProfile.AddToCurrentOutfit (cp);
			}

			return newProfile;
		}

		/// <summary>
		/// Builds a random outfit and a Character in one step without a profile, so the chosen
		/// pieces are kept only inside the character.
		/// </summary>
		public static Character GetFullRandomCharacter(
			System.Random rnd,
			CostumeData _costumeData,
			SkeletonData _skeletonData,
			string _startPiece,
			float _scale,
			bool _useWorldOffsetDraw)
		{
			CostumePiece piece = _costumeData.GetRandomPiece (rnd, _startPiece);
			List<CostumePiece> addedPieces = new List<CostumePiece> ();
			addedPieces.Add (piece);
			RecursivelyGetRandomChildPieces (rnd,
				_costumeData,
				_skeletonData,
				piece,
				ref addedPieces);

			List<CharacterPiecesBaseData> listToPopulate = new List<CharacterPiecesBaseData> ();
			foreach (CostumePiece cp in addedPieces) {
				CharacterPiecesBaseData cpb = _costumeData.ConvertToPieceBaseData (_skeletonData, cp);
				listToPopulate.Add (cpb);
			}

			// Unlike GetCharacter, the bounds rectangle here has zero width and height, and the
			// animation frame rate is fixed at 0.08f.
			return new Character (
				new Rectangle (1, 1, 0, 0), 
				rnd, 
				_scale, 
				25f, 
				1,
				_useWorldOffsetDraw,
				5,
				0.08f,
				listToPopulate.ToArray());
		}

		/// <summary>
		/// Returns the random outfit as converted piece data in walk order, for callers that build
		/// the character themselves.
		/// </summary>
		public static List<CharacterPiecesBaseData> GetFullRandomOutfit(
			System.Random rnd,
			CostumeData _costumeData,
			SkeletonData _skeletonData,
			string _startPiece)
		{
			CostumePiece piece = _costumeData.GetRandomPiece (rnd, _startPiece);
			List<CostumePiece> addedPieces = new List<CostumePiece> ();
			addedPieces.Add (piece);
			RecursivelyGetRandomChildPieces (rnd,
				_costumeData,
				_skeletonData,
				piece,
				ref addedPieces);

			List<CharacterPiecesBaseData> listToPopulate = new List<CharacterPiecesBaseData> ();
			foreach (CostumePiece cp in addedPieces) {
				CharacterPiecesBaseData cpb = _costumeData.ConvertToPieceBaseData (_skeletonData, cp);
				listToPopulate.Add (cpb);
			}

			return listToPopulate;
		}

		/// <summary>
		/// Random ComponentCharacter with a 1x1 bounds rectangle and the fixed 0.08f frame rate.
		/// </summary>
		public static ComponentCharacter GetRandomComponentCharacter(
			System.Random rnd,
			CostumeData _costumeData,
			SkeletonData _skeletonData,
			string _startPiece,
			float _scale,
			bool _useWorldOffsetDraw)
		{
			CostumePiece piece = _costumeData.GetRandomPiece (rnd, _startPiece);
			List<CostumePiece> addedPieces = new List<CostumePiece> ();
			addedPieces.Add (piece);
			RecursivelyGetRandomChildPieces (rnd,
				_costumeData,
				_skeletonData,
				piece,
				ref addedPieces);

			List<CharacterPiecesBaseData> listToPopulate = new List<CharacterPiecesBaseData> ();
			foreach (CostumePiece cp in addedPieces) {
				CharacterPiecesBaseData cpb = _costumeData.ConvertToPieceBaseData (_skeletonData, cp);
				listToPopulate.Add (cpb);
			}

			return new ComponentCharacter (
				new Rectangle (1, 1, 1, 1),
				rnd,
				_scale,
				25f,
				1,
				_useWorldOffsetDraw,
				5,
				0.08f,
				listToPopulate.ToArray());
		}

        /// <summary>
        /// Checks each lookup the root needs, logging and throwing a plain Exception at the first
        /// null, so a bad start type fails here; the child lookups in the recursion are not checked
        /// this way.
        /// </summary>
        public static List<CostumePiece> GetDefaultOutfit(
			System.Random rnd,
			CostumeData _costumeData,
			SkeletonData _skeletonData,
			string _startPiece)
        {

            List<CostumePiece> listToPopulate = new List<CostumePiece>();
			if (_costumeData == null) {
				SEngine.Logger.Print ("_costumeData null");
				throw new Exception ("_costumeData null");
			}
			if (_costumeData.GetPiecesFor (_startPiece) == null) {
				SEngine.Logger.Print ("_costumeData.GetPiecesFor(_startPiece) null");
				throw new Exception ("_costumeData.GetPiecesFor(_startPiece) null");
			}
			if (_skeletonData == null) {
				SEngine.Logger.Print ("_skeletonData null");
				throw new Exception ("_skeletonData null");
			}
			if (_skeletonData.GetNode (_startPiece) == null) {
				SEngine.Logger.Print ("_skeletonData.GetNode(_startPiece) null");
				throw new Exception ("_skeletonData.GetNode(_startPiece) null");
			}
			// The root is the entry at the start node's defaultPieceIndex in that type's piece
			// list; an index outside the list throws from the indexer.
			listToPopulate.Add (_costumeData.GetPiecesFor (_startPiece) [_skeletonData.GetNode (_startPiece).defaultPieceIndex]);
			RecursivelyGetDefaultOutfitPieces (rnd, _costumeData, _skeletonData, listToPopulate [0], ref listToPopulate);
           return listToPopulate;
        }

        /// <summary>
        /// Appends the default piece of every child slot not marked "none", each followed at once
        /// by its own descendants. Recursion ends only at types whose ChildrenOf is empty.
        /// </summary>
        public static void RecursivelyGetDefaultOutfitPieces(
			System.Random rnd,
			CostumeData _costumeData,
			SkeletonData _skeletonData,
			CostumePiece _currentPiece,
			ref List<CostumePiece> listToPopulate)
        {
            if (_skeletonData.ChildrenOf(_currentPiece.pieceType).Count() == 0)
            {
                return; //no children so this is the end of the recursion, return.
            }
            // otherwise, loop around all the children and get their default pieces.

			for (int i = 0; i < _skeletonData.GetNode(_currentPiece.pieceType).Children().Count(); i++)
            {
				// The skip test ignores case, so "None" also leaves the slot empty. It reads
				// Children(), while the type used below comes from the weighted list at the same
				// index.
				if (string.Equals(_skeletonData.GetNode(_currentPiece.pieceType).Children()[i], "none", StringComparison.OrdinalIgnoreCase))
                { }
                else
                {
					// GetChildrenAfterWeightage is called again with rnd for every filled slot,
					// and only entry i of its result is used.
					string _currentChildrenTraceType = _skeletonData.GetChildrenAfterWeightage(_currentPiece.pieceType, rnd)[i];
					CostumePiece _currentChildrenTrace = _costumeData.GetPiecesFor(_currentChildrenTraceType)[
						_skeletonData.GetNode(_currentChildrenTraceType).defaultPieceIndex];
                    listToPopulate.Add(_currentChildrenTrace);
					RecursivelyGetDefaultOutfitPieces(rnd, _costumeData, _skeletonData, _currentChildrenTrace, ref listToPopulate);
                }
            }


        }

        public static void RecursivelyGetRandomChildPieces(
			System.Random rnd,
			CostumeData _costumeData,
			SkeletonData _skeletonData,
			CostumePiece _currentPiece,
			ref List<CostumePiece> listToPopulate)
        {

            // Same walk as RecursivelyGetDefaultOutfitPieces, but each child gets GetRandomPiece
            // for its type instead of the default index.
            if (_skeletonData.ChildrenOf(_currentPiece.pieceType).Count() == 0)
            {
                return; //no children so this is the end of the recursion, return.
            }

            // otherwise, loop around all the children and get random piece from the grab bag.
			for (int i = 0; i < _skeletonData.GetNode(_currentPiece.pieceType).Children().Count(); i++)
            {

				// This comparison is exact and case-sensitive, unlike the one in the default walk,
				// so only the lowercase "none" skips a slot.
				if (_skeletonData.GetNode(_currentPiece.pieceType).Children()[i] == "none")
                { }
                else
                {
					// For a node whose Children() are A, none, B, slots 0 and 2 are filled and
					// slot 1 stays empty; the types for slots 0 and 2 are read from the weighted
					// list at those indices.
					string _currentChildrenTraceType = _skeletonData.GetChildrenAfterWeightage(_currentPiece.pieceType, rnd)[i];
					CostumePiece _currentChildrenTrace = _costumeData.GetRandomPiece(rnd, _currentChildrenTraceType);
                    listToPopulate.Add(_currentChildrenTrace);
					// Recursing before moving on to i+1 puts this child's whole subtree right
					// after it in the list.
					RecursivelyGetRandomChildPieces(rnd, _costumeData, _skeletonData, _currentChildrenTrace, ref listToPopulate);
                }
            }
        }
    }
}
