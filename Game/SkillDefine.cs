/*
 * Declares SkillDefine as an empty class; the UnityEngine import is unused.
 */
using UnityEngine;

public class SkillDefine
{
}
