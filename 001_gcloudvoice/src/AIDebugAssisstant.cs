/*
 * Debug helpers that attach an AiDebugComponent carrying an AIControl to the root object of an
 * entity's avatar.
 */
using UnityEngine;
public static class AIDebugAssisstant {
    public static AIControl AI;

    public static Avatar GetAvatar(EntityControllor entityControllor) {
        // VisualEntity must be a VisualSpaceEntity; otherwise the as-cast gives null and reading
        // Avatar throws.
        return (entityControllor.VisualEntity as VisualSpaceEntity).Avatar;
    }

    public static void AddDebugComponent(EntityControllor entityControllor, AIControl ai) {
        Avatar avatar = GetAvatar(entityControllor);
        var component = avatar.Root.AddComponent<AiDebugComponent>();
        component.ai = ai;
    }

    public static int SelfID = 0;
    
    public static GameObject PathRoot = new GameObject();

}
