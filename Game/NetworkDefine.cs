/*
 * Declares NetworkDefine with no members; the UnityEngine import goes unused.
 */
using UnityEngine;

public class NetworkDefine
{
}
