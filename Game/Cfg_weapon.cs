/*
 * Describes weapon records with six public stats and builds a static table of four of them, each
 * keyed by its record's id.
 */
using System.Collections.Generic;
public class Cfg_weapon
{
    public int id;
    public string name;
    public int attack;
    public int def;
    public int hp;
    public int mp;

    public Cfg_weapon(int _id, string _name, int _attack, int _def, int _hp, int _mp){
        id = _id; name = _name; attack = _attack; def = _def; hp = _hp; mp = _mp; 
    }
}

public static class Dic_weapon
{
    /// <summary>
    /// Ids 1 through 4 exist; indexing any other id throws KeyNotFoundException, while TryGetValue
    /// returns false instead.
    /// </summary>
    public static Dictionary<int, Cfg_weapon> cfg_Dic = new Dictionary<int, Cfg_weapon> { { 3, new Cfg_weapon(3, @"铁剑", 5, 15, 30, 20) }, { 2, new Cfg_weapon(2, @"乌木剑", 10, 0, 0, 0) }, { 1, new Cfg_weapon(1, @"斩马刀", 20, 0, 0, 0) }, { 4, new Cfg_weapon(4, @"炼狱", 30, 0, 0, 0) }  };
}
