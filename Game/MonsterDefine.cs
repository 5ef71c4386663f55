/*
 * Declares MonsterDefine as an empty class; nothing from UnityEngine is used.
 */
using UnityEngine;

public class MonsterDefine
{
}
