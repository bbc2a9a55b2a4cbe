/*
 * UI mesh effect that spreads characters apart: each glyph is moved right by _textSpacing times
 * its index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SpaceBetweenWordsScript : BaseMeshEffect
{

    public float _textSpacing = 1;

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || vh.currentVertCount == 0)
        {
            return;
        }

        List<UIVertex> verts = new List<UIVertex>();
        vh.GetUIVertexStream(verts);

        int indexCount = vh.currentIndexCount;
        UIVertex vertex;
        // The vertex stream holds 6 vertices (two triangles) per glyph, and the mesh holds 4 per
        // quad. Starting at 6 leaves the first glyph in place. With _textSpacing 1, the third
        // glyph (stream 12–17) moves 2 units.
        for (int i = 6; i < indexCount; i++)
        {
            int letterIndex = i / 6;
            int cornerIndex = i % 6;

            vertex = verts[i];
            vertex.position += new Vector3(_textSpacing * letterIndex, 0, 0);
            verts[i] = vertex;

            // Stream corners 0–2 map to quad slots 0–2 and corner 4 maps to slot 3. Corners 3 and
            // 5 repeat slots already written.
            if (cornerIndex <= 2)
            {
                vh.SetUIVertex(vertex, letterIndex * 4 + cornerIndex);
            }
            if (cornerIndex == 4)
            {
                vh.SetUIVertex(vertex, letterIndex * 4 + cornerIndex - 1);
            }
        }
    }
}
