/*
 * Spreads UI text glyphs apart by moving each glyph quad right by _textSpacing times its index.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Effects/TextSpacing")]
public class TextSpacing : BaseMeshEffect
{
    public float _textSpacing = 1;
    

    public override void ModifyMesh(VertexHelper vh)
    {
   

        if(!gameObject.activeSelf)
        {
            return;
        }

        if (!IsActive() || vh.currentVertCount == 0)
        {
            return;
        }
        List<UIVertex> verts = new List<UIVertex>();

        vh.GetUIVertexStream(verts);
        // Six stream vertices per quad map to four mesh vertices: slots 0–2 go to vertices 0–2 and
        // slot 4 to vertex 3. For example, i = 13 is quad 2, moved by 2 × _textSpacing and written
        // to vertex 9.
        for (int i = 6; i < vh.currentIndexCount; i++)
        {
            UIVertex newVer = verts[i];
                newVer.position += new Vector3(_textSpacing * (i / 6), 0, 0);



                verts[i] = newVer;

            if(i % 6 <= 2)
            {
                vh.SetUIVertex(newVer, (i / 6) * 4 + (i % 6));
            }

            if (i % 6 == 4)
            {
                vh.SetUIVertex(newVer, (i / 6) * 4 + (i % 6 - 1));
            }


        }
    }
}
