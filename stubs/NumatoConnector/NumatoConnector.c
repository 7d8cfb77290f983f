/*
 * Stand-in for NumatoConnector.dll and the Numato USB relay board that it drives.
 * The board is kept in memory, so that the Relay Controller runs where there is no board.
 * Built by the test project with gcc into NumatoConnector.dll beside RelayController.exe.
 */
#include <stdbool.h>

/* Relays on the board: as many as the program can show. */
#define kNumRelays 4

/* The open COM port, 0 while the port is closed. */
static int m_comPort = 0;
/* Relay states last for the life of the process, as on a real board. */
static bool m_relayStates[kNumRelays];

static bool isValidRelay(int relayIndex)
{
    return m_comPort != 0 && relayIndex >= 0 && relayIndex < kNumRelays;
}

static int setRelayState(int relayIndex, bool state)
{
    if (!isValidRelay(relayIndex))
    {
        return -1;
    }
    m_relayStates[relayIndex] = state;
    return 0;
}

int NumatoConnector_Initialize(int comPort)
{
    /* COM port numbers start at 1. */
    if (comPort < 1)
    {
        return -1;
    }
    m_comPort = comPort;
    return 0;
}

void NumatoConnector_Terminate(void)
{
    m_comPort = 0;
}

int NumatoConnector_StartRelay(int relayIndex)
{
    return setRelayState(relayIndex, true);
}

int NumatoConnector_StopRelay(int relayIndex)
{
    return setRelayState(relayIndex, false);
}

bool NumatoConnector_GetRelayState(int relayIndex)
{
    return isValidRelay(relayIndex) && m_relayStates[relayIndex];
}
