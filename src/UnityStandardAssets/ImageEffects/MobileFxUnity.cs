/*
 * Option enums for HDR bloom, bloom screen blending, lens flare style and tweak mode.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum HDRBloomMode { Auto, On, Off }
    public enum BloomScreenBlendMode { Screen = 0, Add = 1, }
    public enum LensflareStyle34 { Ghosting = 0, Anamorphic = 1, Combined = 2, }
    public enum TweakMode34 { Basic = 0, Complex = 1, }
}
