/*
 * Raises only the local player's maximum carry weight by a configured extra, scaled by the Run
 * skill, through a Harmony postfix on GetMaxCarryWeight that reads the settings bound in Awake.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;

namespace BomDePeso
{
    [BepInPlugin("autor.BomDePeso", "Bom de Peso", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        public static ConfigEntry<bool> Ligado;
        public static ConfigEntry<float> ExtraMax;

        private void Awake()
        {
            Ligado = Config.Bind("Geral", "Ligado", true,
                "Liga o peso extra so neste jogo. O servidor nao precisa do mod.");
            ExtraMax = Config.Bind("Peso", "ExtraNoMaximo", 300f,
                "Peso extra com a habilidade Corrida em 100. Em zero, o extra e 0.");

            // Patching comes after both entries are bound, because the postfix reads them on every
            // call.
            new Harmony("autor.BomDePeso").PatchAll();
        }

        // Corrida 0..100 vira 0..1 para somar o extra no peso.
        public static float Fator(Player jogador)
        {
            float n = jogador.GetSkillLevel(Skills.SkillType.Run);
            if (n < 0f) n = 0f;
            if (n > 100f) n = 100f;
            // Example: Run 45 gives 0.45.
            return n / 100f;
        }
    }

    [HarmonyPatch(typeof(Player), "GetMaxCarryWeight")]
    public static class PesoPatch
    {
        private static void Postfix(Player __instance, ref float __result)
        {
            if (!Plugin.Ligado.Value) return;
            if (Player.m_localPlayer != __instance) return; // so o meu jogador

            float extra = Plugin.ExtraMax.Value;
            // A negative setting is treated as zero, so the weight is never lowered.
            if (extra < 0f) extra = 0f;

            // Example: base 300, extra 300, Run 50 gives 300 + 300 × 0.5 = 450.
            __result = __result + extra * Plugin.Fator(__instance);
        }
    }
}
