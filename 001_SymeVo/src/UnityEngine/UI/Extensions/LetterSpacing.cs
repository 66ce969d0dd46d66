/*
 * A mesh effect for Text that spreads letters apart horizontally by shifting each glyph's six
 * vertices, with the shift scaled by font size and pulled back per line so left, centre or right
 * alignment still holds. It matches glyphs to characters by walking the text line by line,
 * treating every character as one quad and skipping one quad per line break.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace UnityEngine.UI.Extensions
{
	[AddComponentMenu("UI/Effects/Letter Spacing")]
	public class LetterSpacing : BaseMeshEffect
	{
		[SerializeField]
		private float m_spacing= 0;

		protected LetterSpacing() {}

		/// <summary>
		/// Setting a different value marks the graphic's vertices dirty so ModifyMesh runs again.
		/// </summary>
		public float spacing { get { return this.m_spacing; } set { if (this.m_spacing == value)return;this.m_spacing = value;if (this.graphic != null)this.graphic.SetVerticesDirty(); } }
		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive())
				return;

			List<UIVertex> verts = new List<UIVertex>();
			vh.GetUIVertexStream(verts);
			
			Text text = GetComponent<Text>();
			
			if(text == null)
			{
				Debugger.LogWarning("LetterSpacing: Missing Text component");
				return;
			}

			//first we have to work out which verts are on which line of the text
			string[] lines = text.text.Split('\n');

			//calculate once outside the for
			Vector3 letterOffset;
			// Spacing is in hundredths of the font size: spacing 10 at size 30 gives 3 units per
			// letter.
			float scaledSpacing = spacing* text.fontSize/100;
			float alignmentFactor = 0;
			int glyphIdx = 0;
			switch(text.alignment)
			{
			case TextAnchor.LowerLeft: 
			case TextAnchor.MiddleLeft:
			case TextAnchor.UpperLeft:
				alignmentFactor = 0f;
				break;
			case TextAnchor.LowerCenter: 
			case TextAnchor.MiddleCenter:
			case TextAnchor.UpperCenter:
				alignmentFactor = 0.5f;
				break;
			case TextAnchor.LowerRight: 
			case TextAnchor.MiddleRight:
			case TextAnchor.UpperRight:
				alignmentFactor = 1f;
				break;
			}

			for(int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				// Shifts the line back by a share of its total added width; for a 3-letter centred
				// line with 3 units, (3-1)*3*0.5 = 3, so its letters move by -3, 0 and +3.
				float lineOffset = ((line.Length-1) * scaledSpacing) * alignmentFactor;

				for(int j = 0; j < line.Length; j++)
				{
					int idx1 = glyphIdx*6;	//each letter is a quad made of 2 tris = 6 verts
					int idx2 = glyphIdx*6 + 1;
					int idx3 = glyphIdx*6 + 2;
					int idx4 = glyphIdx*6 + 3;
					int idx5 = glyphIdx*6 + 4;
					int idx6 = glyphIdx*6 + 5;
					
					// If the stream holds fewer verts than the text implies, the method returns
					// before the mesh is rebuilt, so no spacing from this pass is applied.
					if(idx4 > verts.Count - 1)
						return;

					UIVertex vert1 = verts[idx1];	
					UIVertex vert2 = verts[idx2];	
					UIVertex vert3 = verts[idx3];	
					UIVertex vert4 = verts[idx4];	
					UIVertex vert5 = verts[idx5];	
					UIVertex vert6 = verts[idx6];		

					//Offset the verts the appropriate amount (x axis only)
					letterOffset = Vector3.right * ((scaledSpacing*j) - lineOffset);
					vert1.position += letterOffset;
					vert2.position += letterOffset;
					vert3.position += letterOffset;
					vert4.position += letterOffset;
					vert5.position += letterOffset;
					vert6.position += letterOffset;
					
					verts[idx1] = vert1;
					verts[idx2] = vert2;
					verts[idx3] = vert3;
					verts[idx4] = vert4;
					verts[idx5] = vert5;
					verts[idx6] = vert6;

					glyphIdx++;
				}
				//ignore the invisible verts associated with either the return char.
				glyphIdx++;
			}

			vh.Clear();
			vh.AddUIVertexTriangleStream(verts);
		}
	}
}
