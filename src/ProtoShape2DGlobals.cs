/*
 * Asset storing three color Material references assigned in the Inspector.
 */
using UnityEngine;

public class ProtoShape2DGlobals : ScriptableObject {

    public Material colorMaterialNoStencil;
    public Material colorMaterialStencilEqual;
    public Material colorMaterialStencilNotEqual;
}
