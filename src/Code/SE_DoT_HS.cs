namespace CynerelAssembly
{
    // The maker's damage-over-time status effect: its settings live in the asset bundle, from which
    // MimicBundle.AddDoTEffects loads SE_MimicBite_HS, SE_MimicBiteLarge_HS and SE_MimicBiteMedium_HS.
    public class SE_DoT_HS : StatusEffect
    {
    }
}
