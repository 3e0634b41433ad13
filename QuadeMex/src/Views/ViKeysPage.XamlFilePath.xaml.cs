using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using AutoMapper;
using QuadeMex.Models;
using Prism.Navigation;
using QuadeMex.Enums;
using Prism.Services;
using System.Security.Cryptography;

namespace QuadeMex.Views {
    [Xamarin.Forms.Xaml.XamlFilePathAttribute(@"Views/ViKeysPage.xaml")]
    public partial class ViKeysPage : BasePage
    {
    }
}
