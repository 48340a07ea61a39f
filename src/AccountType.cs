/*
 * Enumerates account kinds; values jump from ND91 (5) to TYPE1 (11).
 */
using UnityEngine;

public enum AccountType
{
	ANONYMOUS = 0,
	REGISTERED,
	SINA_WEIBO,
	QQ,
    QQ_WEIBO,
    ND91,

    TYPE1 = 11,
    TYPE2 = 12,
	TYPE3 = 13,
    TYPE4,
   	TYPE5,
    TYPE6,
   	TYPE7,
    TYPE8,
   	TYPE9,
    TYPE10,
}
