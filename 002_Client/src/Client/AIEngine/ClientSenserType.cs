/*
 * Internal enum of two sensor kinds: ReceiveDamage is 0, EnemyRadar 1.
 */
namespace Client.AIEngine
{
    internal enum ClientSenserType { ReceiveDamage, EnemyRadar }
}
