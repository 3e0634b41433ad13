/*
 * Builds a Polly retry policy for Bluetooth LE connection failures.
 */
using Plugin.BLE.Abstractions.Exceptions;
using Polly;
using Polly.Retry;
using System;
using QuadeMex.Enums.AirKeys;
using QuadeMex.Exceptions;

namespace QuadeMex.Helpers
{
    public static class PollyHelper
    {
        public static AsyncRetryPolicy GetBlePolicy()
        {
            // Retries only a SelteZoBleException with code ConnectionFailed whose inner
            // DeviceConnectionException text contains "GattCallback error: 133". It waits 2, 4 and
            // 8 seconds before three retries.
            return Policy.Handle<SelteZoBleException>(d => d.Code == BleErrorCode.ConnectionFailed && d.InnerException is DeviceConnectionException && d.InnerException.ToString().Contains("GattCallback error: 133"))
                    .WaitAndRetryAsync(3, retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)));
        }
    }
}
