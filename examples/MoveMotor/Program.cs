// Example start: does the host's part only. Opens the hub on the port args[0], enables the motors, sets up
// motor 0, moves it to the absolute target args[1] (counts), prints where it is and what it is, then
// disables the motors and closes.
// Usage: MoveMotor PORT TARGET_COUNTS
using System;
using ClearPathManager.Models;
using ClearPathManager.Services;
using ClearPathManager.Settings;
using IDEA.CommonModels.Connection;
using IDEA.Hardware.Devices;

const double Acceleration = 40000; // counts/s/s
const double Velocity = 12800;     // counts/s

if (args.Length != 2 || !int.TryParse(args[1], out var target))
{
    Console.Error.WriteLine("usage: MoveMotor PORT TARGET_COUNTS");
    return 2;
}

var service = new ClearPathService();
service.OnDeviceOpenError += (_, e) =>
{
    var error = (DeviceErrorEventArgs)e;
    Console.Error.WriteLine($"{error.Message}: {error.Exception.Message}");
};

var controller = service.Open(
    new ClearPathMotorDescriptor(new Rs232ConnectionDescriptor { COMPort = args[0] }) { Enabled = true });
if (!controller.IsConnected)
{
    return 1;
}

try
{
    service.EnableAllMotors();
    service.SetupMotor(new MotorSetup(Acceleration, Velocity), 0);
    await service.Move(target, true, 0);

    Console.WriteLine($"Measured position: {service.DevCollection[0].GetMeasuredPosition(0)}");
    Console.Write(service.DevCollection[0].GetMotorInformation(0));

    service.DisableAllMotors();
    return 0;
}
catch (Exception ex)
{
    Console.Error.WriteLine($"Error: {ex.Message}");
    return 1;
}
finally
{
    service.Close();
}
