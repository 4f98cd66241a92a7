// Stand-in for Valheim's own classes (assembly_valheim.dll), which no registry here serves: the fields
// that src/ sets and reads, in the global namespace as src/ uses them.
using UnityEngine;

public class ZNetView : MonoBehaviour
{
    public bool m_persistent;
    public bool m_syncInitialScale;
}

public class ZSyncTransform : MonoBehaviour
{
}

public class Piece : MonoBehaviour
{
    public enum ComfortGroup
    {
        None,
        Banner
    }

    public string m_name;
    public string m_description;
    public bool m_groundOnly;
    public int m_comfort;
    public ComfortGroup m_comfortGroup;
    public Sprite m_icon;
    public EffectList m_placeEffect;
}

public class WearNTear : MonoBehaviour
{
    public float m_health;
    public bool m_noRoofWear;
    public bool m_noSupportWear;
    public bool m_supports;
    public EffectList m_destroyedEffect;
    public GameObject[] m_fragmentRoots;
    public bool m_autoCreateFragments;
}

public class EffectList
{
    public EffectData[] m_effectPrefabs;

    public class EffectData
    {
        public GameObject m_prefab;
        public bool m_enabled;
        public int m_variant;
    }
}
