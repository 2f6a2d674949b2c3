/*
 * Plays a small fixed set of particle effects and keeps a lookup from game entities to effect
 * objects. PlayParticalNoPool maps a type id to one of four cached ParticleSystem fields. It
 * builds each effect through CreatPartical on first use and reparents that same instance on later
 * calls, so at most one copy of each exists. particalDic exists only after Awake has run.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 特效管理器
/// </summary>
public class ParticalManger : MonoSingleton<ParticalManger>
{

    /// <summary>
    /// One effect object per entity; a second SetLink for the same entity replaces the first.
    /// </summary>
    public Dictionary<GameEntity, GameObject> particalDic;

    /// <summary>
    /// Each cached system stays null until its type id is first played, then is reused for every
    /// later call.
    /// </summary>
    private ParticleSystem coinSys;
    private ParticleSystem gemSys;
    private ParticleSystem upSkillSys;
    private ParticleSystem upSkillSys1;

    GameObject obj;

    /// <summary>
    /// 初始化，创建字典用于实体与特效之间的绑定
    /// </summary>
	void Awake ()
    {
        particalDic = new Dictionary<GameEntity, GameObject>();
    }

    /// <summary>
    /// 特效绑定
    /// </summary>
    /// <param name="entity">实体</param>
    /// <param name="partical">对应的特效GameObject</param>
    public void SetLink(GameEntity entity, GameObject partical)
    {
        if (particalDic.ContainsKey(entity)) particalDic[entity] = partical;
        else particalDic.Add(entity, partical);
    }

    /// <summary>
    /// 通过实体获取特效
    /// </summary>
    /// <param name="entity"></param>
    /// <returns></returns>
    public GameObject GetPartical(GameEntity entity)
    {
        // Returns null for an entity that was never linked, rather than throwing as the indexer
        // would.
        if (particalDic.ContainsKey(entity)) return particalDic[entity];
        return null;
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="root"></param>
    /// <param name="pos"></param>
    public void PlayParticalNoPool(int typeId, Transform root = null, Vector3[] pos = null)
    {
        // Any typeId other than 0 to 3 falls through and plays nothing.
        switch (typeId)
        {
            case 0:
                // With a null root, SetParent moves an existing effect to the scene root; only
                // pos[0] is read, and an empty array throws.
                if (coinSys == null) coinSys = CreatPartical(PathManager.uicoin, root, pos);
                else coinSys.transform.SetParent(root);
                if (pos != null) coinSys.transform.localPosition = pos[0];
                else coinSys.transform.localPosition = Vector3.zero;
                coinSys.Play();
                break;
            case 1:
                if (gemSys == null) gemSys = CreatPartical(PathManager.uigem, root, pos);
                else gemSys.transform.SetParent(root);
                if (pos != null) gemSys.transform.localPosition = pos[0];
                else gemSys.transform.localPosition = Vector3.zero;
                gemSys.Play();
                break;
            case 2:
                if (upSkillSys == null) upSkillSys = CreatPartical(PathManager.upskill, root, pos);
                else upSkillSys.transform.SetParent(root);
                if (pos != null) upSkillSys.transform.localPosition = pos[0];
                else upSkillSys.transform.localPosition = Vector3.zero;
                upSkillSys.Play();
                break;

            case 3:
                if (upSkillSys1 == null) upSkillSys1 = CreatPartical(PathManager.upskill_1, root, pos);
                else upSkillSys1.transform.SetParent(root);
                if (pos != null) upSkillSys1.transform.localPosition = pos[0];
                else upSkillSys1.transform.localPosition = Vector3.zero;
                // Scale is reset to half on every play, overriding the one-unit scale
                // CreatPartical gives a new instance.
                upSkillSys1.transform.localScale =Vector3.one*0.5f;
                upSkillSys1.Play();
                break;
        }
    }
        
    /// <summary>
    /// Loads the prefab from Resources by path and instantiates it under root when given. It sets
    /// scale to one and position to pos[0] or zero, then returns its ParticleSystem, or null if the
    /// prefab has none; obj keeps the latest instance.
    /// </summary>
    private ParticleSystem CreatPartical(string path,Transform root=null, Vector3[] pos = null)
    {
        if (root == null)
        {
            obj = Instantiate(Resources.Load<GameObject>(path));
        }
        else
        {
            obj = Instantiate(Resources.Load<GameObject>(path), root);
        }
        obj.transform.localScale = Vector3.one;
        if (pos == null)
            obj.transform.localPosition = Vector3.zero;
        else
        {
            obj.transform.localPosition = pos[0];
        }
        return obj.GetComponent<ParticleSystem>();
    }
}
